using System.IO;
using System.IO.Compression;

namespace Calletor
{
    public static class CompressViewState
    {
        /// <summary>
        /// Compress a byte array and return it in compressed form
        /// </summary>
        /// <param name="data">The uncompressed bytes</param>
        /// <returns>The compressed byte[]</returns>
        public static byte[] Compress( byte[] data )
        {
            MemoryStream ms = new MemoryStream();

            // The final true keeps ms open after the gzip stream closes, so ms.ToArray can still
            // be read.
            GZipStream gzip = new GZipStream( ms, CompressionMode.Compress, true );
            gzip.Write( data, 0, data.Length );
            // Closing flushes the gzip footer; reading ms before this would give a truncated,
            // unreadable stream.
            gzip.Close();

            return ms.ToArray();
        }

        /// <summary>
        /// Decompress a GZipped byte[] into its uncompressed form
        /// </summary>
        /// <param name="data">The GZipped byte[]</param>
        /// <returns>The uncompressed bytes</returns>
        public static byte[] Decompress( byte[] data )
        {
            MemoryStream ms = new MemoryStream();
            ms.Write( data, 0, data.Length );
            // Rewind to the start, or the gzip reader would begin at the end and find nothing.
            ms.Position = 0;

            GZipStream gzip = new GZipStream( ms, CompressionMode.Decompress, true );

            MemoryStream uncomp = new MemoryStream();
            byte[] buff = new byte[64];
            int read = -1;
            read = gzip.Read( buff, 0, buff.Length );

            // Read returns 0 only at the end of the stream, so the loop copies 64 bytes at a time
            // until then.
            while ( read > 0 )
            {
                uncomp.Write( buff, 0, read );
                read = gzip.Read( buff, 0, buff.Length );
            }
            gzip.Close();
            return uncomp.ToArray();
        }
    }
}
