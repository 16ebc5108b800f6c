/*
 * Returns a resized copy of an image from the site's images folder as the page response. Page_Load
 * reads the file path and the bounding width and height from the request, and resolves the path
 * and checks that it sits under ~/images. ImageRatio then shrinks the bounds in place to fit the
 * image's proportions, and GetThumbnailImage renders at exactly those dimensions. The result is
 * encoded in memory and written as the response body.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Drawing;
using System.IO;
using System.Drawing.Imaging;
using CytaRen.Common;

namespace CytaRen.SiteFiles
{
    public partial class Get_Thumb : Calletor.BasePage
    {
        string fileName;
        int width;
        int height;


        protected void Page_Load(object sender, EventArgs e)
        {
            fileName = Utility.GetRequestedVal("f", "");
            // Convert.ToInt32 runs before the try block, so a non-numeric w or h throws a
            // FormatException here.
            width = Convert.ToInt32(Utility.GetRequestedVal("w", "96"));
            height = Convert.ToInt32(Utility.GetRequestedVal("h", "82"));

            int newHeight = 0;
            int newWidth = 0;

            string fileExists = fileName;

            System.Drawing.Image imgSource = null;
            try
            {
                // Only images inside the site's images folder are read.
                fileExists = Path.GetFullPath(Server.MapPath(fileExists));
                // GetFullPath resolves any ".." segments before the comparison. The appended
                // separator stops a sibling folder such as "images2" from matching. On a mismatch
                // the page returns with an empty body.
                if (!fileExists.StartsWith(Path.GetFullPath(Server.MapPath("~/images")) + Path.DirectorySeparatorChar, StringComparison.OrdinalIgnoreCase)) return;
                imgSource = System.Drawing.Image.FromFile(fileExists, true);
                newWidth = width;
                newHeight = height;

                // The requested size enters as the maximum box, and ImageRatio overwrites it with
                // the final thumbnail size.
                ImageRatio(imgSource, ref newWidth, ref newHeight);
                // The thumbnail is stretched to exactly newWidth by newHeight, so the aspect ratio
                // survives only through the values ImageRatio computed.
                System.Drawing.Image imgActual = imgSource.GetThumbnailImage(newWidth, newHeight, new System.Drawing.Image.GetThumbnailImageAbort(ThumbnailCallback), new System.IntPtr());
                MemoryStream memStr = new MemoryStream();

                // The image is encoded as BMP into the memory stream, which is then rewound and
                // copied into the byte array.
                imgActual.Save(memStr, ImageFormat.Bmp);
                byte[] data = new byte[memStr.Length + 1];
                memStr.Position = 0;
                memStr.Read(data, 0, (int)memStr.Length);
                Response.ContentType = "image/gif";
                Response.BinaryWrite(data);
                memStr.Flush();
                memStr.Dispose();
                imgActual.Dispose();
                imgSource.Dispose();
            }
            catch (Exception ex)
            {
                throw ex;
            }           
        }

        /// <summary>
        /// Passed as the abort delegate that GetThumbnailImage requires; nothing on this page calls
        /// it directly.
        /// </summary>
        public bool ThumbnailCallback()
        {
            return true;
        }

        /// <summary>
        /// Each branch divides both image sides by the larger of the two side ratios and rounds to
        /// the nearest integer. For example, a 400x200 image in a 96x82 box gives ratios 4.167 and
        /// 2.439, which yields 96x48. An image that equals one bound and is smaller on the other
        /// matches no branch, so the box values come back unchanged.
        /// </summary>
        protected void ImageRatio(System.Drawing.Image img, ref int Width, ref int Height)
        {
            //Calculate Resize Ratio
            if (img.Width < Width & img.Height < Height)
            {
                //If the Image width and height is smaller then Max Width and Max height
                Width = img.Width;
                Height = img.Height;
            }
            else
            {
                //If the Image width and height is Higher then Max Width and Max height
                if (img.Width > Width & img.Height > Height)
                {
                    double ratiowidth = Convert.ToDouble(img.Width) / Convert.ToDouble(Width);
                    double ratioheight = Convert.ToDouble(img.Height) / Convert.ToDouble(Height);

                    decimal Max = (decimal)Math.Max(ratiowidth, ratioheight);
                    Width = Convert.ToInt32(img.Width / Max);
                    Height = Convert.ToInt32(img.Height / Max);
                }
                //Width is Higher then Max Width but Height is smaller then Max Height
                else if (img.Width > Width & img.Height <= Height)
                {
                    // Dividing the height by itself pins this ratio at 1. A 200x50 image in a
                    // 96x82 box therefore becomes 96x24.
                    double ratiowidth = Convert.ToDouble(img.Width) / Convert.ToDouble(Width);
                    double ratioheight = Convert.ToDouble(img.Height) / Convert.ToDouble(img.Height);

                    decimal Max = (decimal)Math.Max(ratiowidth, ratioheight);
                    Width = Convert.ToInt32(img.Width / Max);
                    Height = Convert.ToInt32(img.Height / Max);
                }
                //Height is Higher then Max Height but Width is smaller then Max Width
                else if (img.Width <= Width & img.Height > Height)
                {
                    // Dividing the width by itself pins this ratio at 1. A 60x150 image in a 96x82
                    // box gives 150/82 ≈ 1.829, which yields 33x82.
                    double ratiowidth = Convert.ToDouble(img.Width) / Convert.ToDouble(img.Width);
                    double ratioheight = Convert.ToDouble(img.Height) / Convert.ToDouble(Height);

                    decimal Max = (decimal)Math.Max(ratiowidth, ratioheight);
                    Width = Convert.ToInt32(img.Width / Max);
                    Height = Convert.ToInt32(img.Height / Max);
                }
            }
        }
    }
}
