/*
 * Uploads a full-size video and a preview video for a product version chosen through cascading
 * drop-downs. Changing the advertiser rebinds the brands, which rebinds the products, which
 * rebinds the versions, each time selecting the first entry. Files are saved under
 * ~/videos/<selected product>/, named from the version id. Each upload runs in its own try block,
 * so one failing does not stop the other. The version record is saved afterwards and both outcome
 * messages are shown together.
 */
using System;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.IO;

namespace CytaRen.Admin
{
    public partial class Media_Mgmt_AddEdit : Calletor.BasePage
    {
        /// <summary>
        /// Read from the MaxVideoFileSizeInMB app setting when the page instance is created.
        /// </summary>
        int MaxFileSizeInMB = Common.Utility.ToInt(System.Configuration.ConfigurationManager.AppSettings["MaxVideoFileSizeInMB"]);

		protected void Page_Load(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Allowed extensions, all lower-case and each with its leading dot, matching what
		/// Substring from the last "." yields.
		/// </summary>
		private static readonly string[] VideoExtensions = { ".flv", ".f4v", ".mp4", ".m4v", ".mov", ".wmv", ".avi", ".mpg", ".mpeg", ".webm", ".ogv", ".3gp", ".swf" };

		private static bool IsVideoExtension(string ext)
		{
			// The extension is lower-cased before lookup, so ".MP4" is accepted the same as
			// ".mp4".
			return Array.IndexOf(VideoExtensions, ext.ToLowerInvariant()) >= 0;
		}

		protected void btnUpload_Click(object sender, EventArgs e)
		{
			// Nothing is loaded or saved unless a version is selected.
			if (lstVersion.SelectedValue != "")
			{
				Calletor.ProdVersion pv = new Calletor.ProdVersion(lstVersion.SelectedValue);

				// Make sure they have selected a Product Version
				if (lstVersion.SelectedValue.Length == 0)
				{
					lblMsg.Text = "You need to select a product version first.";
					return;
				}
				// Both messages start as "nothing selected" and are replaced only when an upload
				// is attempted.
				string flMsg = "No full sized video file selected to upload";
				string fsMsg = "No preview video file selected to upload";

				string file;
				string ext;
				string newName;

				try
				{
					// Make sure they've selected a file to upload
					if (flVideo.PostedFile.FileName.Length > 0)
					{
							// Extract just the file name from the full path.
							file = flVideo.FileName;
							// A file name with no dot makes LastIndexOf return -1, so Substring
							// throws and the catch reports it in flMsg.
							ext = file.Substring(file.LastIndexOf("."));
							if (!IsVideoExtension(ext))
								throw new InvalidOperationException("Unsupported video file type " + ext);
							// The full video's name is the version id, an underscore and a code
							// from GetUniqueCode.
							newName = lstVersion.SelectedValue + "_" + Common.Utility.GetUniqueCode();
							
							//Check Directory with product code exists
                            if (!Directory.Exists(Server.MapPath("~/videos/" + lstProduct.SelectedValue)))
                            Directory.CreateDirectory(Server.MapPath("~/videos/" + lstProduct.SelectedValue));


							// The folder is created beforehand because saving needs the target
							// directory to exist.
							string path = Server.MapPath("~/videos/" + lstProduct.SelectedValue + "/");
							path += (newName + ext);

							// Save the uploaded file
							flVideo.PostedFile.SaveAs(path);

							// Update ProdVersion table
							pv.FullVideo = true;
							// The record stores only the file name; the folder is implied by the
							// product.
							pv.FullVideoFile = newName + ext;
							pv.DateModified = DateTime.Now;
							flMsg = "Full sized video uploaded successfully";
					}
				}
				catch (Exception ex)
				{
					flMsg = "System failed to upload the full sized vidoe file [" + ex.Message + "]";
				}

				// Runs whether or not the full upload succeeded, because each file has its own try
				// block.
				try
				{
					// Check if they've uploaded a file for the shortened version
					if (flVideo_Short.PostedFile.FileName.Length > 0)
					{
							// Extract just the file name from the full path.
							file = flVideo_Short.FileName;
							ext = file.Substring(file.LastIndexOf("."));
							if (!IsVideoExtension(ext))
								throw new InvalidOperationException("Unsupported video file type " + ext);
							// The preview name is always the version id plus "_s", so every
							// preview for a version gets the same base name.
							newName = lstVersion.SelectedValue + "_s";
							//Check Directory with product code exists
                            if (!Directory.Exists(Server.MapPath("~/videos/" + lstProduct.SelectedValue)))
                            Directory.CreateDirectory(Server.MapPath("~/videos/" + lstProduct.SelectedValue));

							string path = Server.MapPath("~/videos/" + lstProduct.SelectedValue + "/");
							path += (newName + ext);

							// Save the shortened version
							flVideo_Short.SaveAs(path);

							//Update ProdVersion table
							pv.ShortVideo = true;
							pv.ShortVideoFile = newName + ext;
							pv.DateModified = DateTime.Now;
							fsMsg = "Preview video file uploaded successfully";
					}
				}
				catch (Exception ex)
				{
					fsMsg = "System failed to upload the preview vidoe file [" + ex.Message + "]";
				}
				
				
					
					// Saved even when no file was uploaded or both uploads failed, so any changes
					// already made to pv are persisted.
					pv.Save();

					// Both results appear as HTML list items in the label.
					lblMsg.Text = "<ul><li>" + flMsg + "</li><li>" + fsMsg + "</li></ul>";
					
			}
			else
			{
				lblMsg.Text = "You must select a valid Product Version first.";
			}
		}

		#region OnIndexChanged Handlers
		/// <summary>
		/// Each handler rebinds the next list, selects its first item and calls that list's
		/// handler, so one change cascades down to the version list.
		/// </summary>
		protected void lstAdvertiser_SelectedIndexChanged(object o, EventArgs e)
		{
			lstBrand.DataBind();
			lstBrand.ClearSelection();
			lstBrand.SelectedIndex = 0;
			lstBrand_SelectedIndexChanged(lstBrand, new EventArgs());
		}

		protected void lstBrand_SelectedIndexChanged(object o, EventArgs e)
		{
			lstProduct.DataBind();
			lstProduct.ClearSelection();
			lstProduct.SelectedIndex = 0;
			lstProduct_SelectedIndexChanged(lstProduct, new EventArgs());
		}

		protected void lstProduct_SelectedIndexChanged(object o, EventArgs e)
		{
			lstVersion.DataBind();
			lstVersion.ClearSelection();
			lstVersion.SelectedIndex = 0;
			lstVersion_SelectedIndexChanged(lstVersion, new EventArgs());
		}

		protected void lstVersion_SelectedIndexChanged(object o, EventArgs e)
		{
			// The upload button is shown once the cascade reaches the version list.
			btnUpload.Visible = true;
		}
		#endregion
	}
}
