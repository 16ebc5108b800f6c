/*
 * Serves a resized copy of the image named by query value f, fitted into a w by h box (96 by 82 by
 * default). The mapped, normalised path must lie inside the images folder or the page returns with
 * no output; the image is then loaded, ImageRatio adjusts the box to its proportions, and the
 * thumbnail's bytes are written to the response. Exceptions inside the try are caught silently.
 */
using System;
using System.Web;
using System.IO;
using System.Drawing;
using CytaRen.Common;
using Calletor;
using System.Drawing.Imaging;

namespace CytaRen
{
    public partial class Get_Thumb : Calletor.BasePage
    {
		string filename;
        int width;
        int height;

		protected void Page_Load(object sender, System.EventArgs e)
		{

            filename = Utility.GetRequestedVal("f", "");
            // A non-numeric w or h makes Convert.ToInt32 throw here, before the try block below is
            // entered.
            width = Convert.ToInt32(Utility.GetRequestedVal("w", "96"));
            height = Convert.ToInt32(Utility.GetRequestedVal("h", "82"));

            int NewHeight = 0;
            int NewWidth = 0;
            
            string ImgPath = filename;

			System.Drawing.Image image = null;

            try
            {
                // Only images inside the site's images folder are read.
                ImgPath = Path.GetFullPath(Server.MapPath(ImgPath));
                // Appending the separator stops a sibling folder such as images2 from passing the
                // prefix test.
                if (!ImgPath.StartsWith(Path.GetFullPath(Server.MapPath("~/images")) + Path.DirectorySeparatorChar, StringComparison.OrdinalIgnoreCase)) return;
                image = System.Drawing.Image.FromFile(ImgPath, true);
                NewWidth = width;
                NewHeight = height;

                ImageRatio(image, ref NewWidth, ref NewHeight);

                System.Drawing.Image ReseizedImage = image.GetThumbnailImage(NewWidth, NewHeight, new System.Drawing.Image.GetThumbnailImageAbort(ThumbnailCallback), System.IntPtr.Zero);
                MemoryStream Stream = new MemoryStream();
                ReseizedImage.Save(Stream, ImageFormat.Bmp);

                byte[] bmpBytes = new byte[Stream.Length + 1];
                // Save leaves the position at the end, hence the rewind before copying.
                Stream.Position = 0;
                Stream.Read(bmpBytes, 0, (int)Stream.Length);
                Response.ContentType = "image/gif";
                Response.BinaryWrite(bmpBytes);
                Stream.Flush();
                Stream.Dispose();
                ReseizedImage.Dispose();
                image.Dispose();
            }
            catch{
            }
        }

        /// <summary>
        /// Required as the abort delegate by GetThumbnailImage; it only returns true.
        /// </summary>
        public bool ThumbnailCallback()
        { return true; }

        /// <summary>
        /// An image smaller on both sides keeps its own size; one larger on any side is divided by
        /// its largest side-to-box ratio. If one side equals the box and the other is not larger,
        /// no branch matches and the box size is kept.
        /// </summary>
        protected void ImageRatio(System.Drawing.Image img, ref int Width, ref int Height)
        {

            if (img.Width < Width & img.Height < Height)
            {
                Width = img.Width;
                Height = img.Height;
            }
            else
            {
                if (img.Width > Width & img.Height > Height)
                {
                    double wPercent, hPercent;

                    wPercent = (Convert.ToDouble(img.Width) / Convert.ToDouble(Width));
                    hPercent = (Convert.ToDouble(img.Height) / Convert.ToDouble(Height));

                    // Example: 400x300 into 96x82 gives ratios 4.167 and 3.659, so dividing by
                    // 4.167 yields 96x72.
                    decimal Percent = Math.Max((decimal)wPercent, (decimal)hPercent);

                    Width = Convert.ToInt32((decimal)img.Width / Percent);
                    Height = Convert.ToInt32((decimal)img.Height / Percent);
                }//End of If.
                else
                    if (img.Width > Width & img.Height <= Height)
                    {//This will resolve Empty Height when width is greater than height.
                        double wPercent, hPercent;

                        wPercent = (Convert.ToDouble(img.Width) / Convert.ToDouble(Width));
                        // The height ratio is 1 here: 200x50 in 96x82 gives P 2.083 and 96x24.
                        hPercent = (Convert.ToDouble(img.Height) / Convert.ToDouble(img.Height));

                        decimal P = Math.Max((decimal)wPercent, (decimal)hPercent);

                        Width = Convert.ToInt32((decimal)img.Width / P);
                        Height = Convert.ToInt32((decimal)img.Height / P);
                    }
                else
                        if (img.Width <= Width & img.Height > Height)
                        {//This will resolve Empty Width when height is greater than width.
                            double wPercent, hPercent;

                            wPercent = (Convert.ToDouble(img.Width) / Convert.ToDouble(img.Width));
                            // The width ratio is 1 here: 60x200 in 96x82 gives P 2.439 and 25x82
                            // after rounding.
                            hPercent = (Convert.ToDouble(img.Height) / Convert.ToDouble(Height));

                            decimal P = Math.Max((decimal)wPercent, (decimal)hPercent);

                            Width = Convert.ToInt32((decimal)img.Width / P);
                            Height = Convert.ToInt32((decimal)img.Height / P);

                        }
            }//End of Else.
        }
    }
}
