/*
 * Admin grid page for products and their versions. NeedDataSource fills the grid from the VProduct
 * view with an added formatted date column. The delete handler uses the owning table's
 * DataSourceID to tell a version row (owner bound to sqlDS) from a product row. The two video
 * handlers remove a version's short or full video file under ../videos/<product code>/, clear its
 * flags in ProdVersion, save, rebind and report the result through radPanel alerts.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.IO;
using SubSonic;
using Telerik.Web.UI;

namespace CytaRen.Admin
{
    public partial class Data_Mgmt_Product : Calletor.BasePage
    {
       
        #region OnNeedDataSource Handlers
        protected void radGrid_NeedDataSource(object source, GridNeedDataSourceEventArgs e)
        {
            // The select list keeps every view column and adds LastModifiedDate as mm/dd/yyyy text
            // (style 101).
            DataTable dt = ReadOnlyRecord<Calletor.VProduct>.Query()
                .SetSelectList("*, CONVERT(VARCHAR, DateModified, 101) AS LastModifiedDate ")
                .ExecuteDataSet().Tables[0];
            radGrid.DataSource = dt;
        }


        /// <summary>
        /// Deletes the selected product
        /// </summary>
        /// <param name="source"></param>
        /// <param name="e"></param>
        protected void radGrid_DeleteCommand(object source, GridCommandEventArgs e)
        {
            // Check to see if user deleted an existing Product OR a Product Version...
            // Will be controlled by the grid DataSourceID property (which in our
            // project is either 'sqlDS') or 'sqlDSProdVersion'.
            if (e.Item.OwnerTableView.DataSourceID == "sqlDS")
            {
                // Version rows are keyed by ProdVersionID from their own table view, not from the
                // master table.
                string vID = e.Item.OwnerTableView.DataKeyValues[e.Item.ItemIndex]["ProdVersionID"].ToString();
                try
                {
                    Calletor.ProdVersion.Delete(vID);
                }
                catch
                {
                    // We failed to delete the row, prolly cuz of FK constraints.
                    Common.AjaxFuncs.MsgBox(this, "Failed to delete this record, because related data (child records) exists in other tables");
                }
            }
            else
            {
                // Product rows take ProductID from the master table at the clicked item index.
                string vID = radGrid.MasterTableView.DataKeyValues[e.Item.ItemIndex]["ProductID"].ToString();
                try
                {
                    Calletor.Product.Delete(vID);
                }
                catch
                {
                    Common.AjaxFuncs.MsgBox(this, "Failed to delete this record, because related data (child records) exists in other tables");
                }
                // Rebind the grid
                radGrid.Rebind();
            }
        }
        #endregion
		
		protected void Page_Load(object sender, EventArgs e)
		{
		}

        protected void DelShortVideo(object sender, EventArgs e)
        {
            // The link button carries the version id in CommandArgument; an empty argument makes
            // the handler do nothing.
            string prodVerID = ((LinkButton)sender).CommandArgument;
            
            if (prodVerID.Length > 0)
            {
                // The view record supplies ProductCode and the file name for building the path;
                // the ProdVersion table record is the one that gets updated and saved.
                Calletor.VProdVersion pVer = new Calletor.VProdVersion("ProdVersionID", prodVerID);
                Calletor.ProdVersion pVer2 = new Calletor.ProdVersion(prodVerID);
                
                try
                {
                    // The file is deleted only if it exists, so a missing file still lets the
                    // flags below be cleared.
                    if (File.Exists(Server.MapPath("../videos/" + pVer.ProductCode) + "/" + pVer.ShortVideoFile))
                        File.Delete(Server.MapPath("../videos/" + pVer.ProductCode) + "/" + pVer.ShortVideoFile);

                    // Clearing both the flag and the stored name keeps the record consistent with
                    // the removed file.
                    pVer2.ShortVideo = false;
                    pVer2.ShortVideoFile="";
                    pVer2.Save();

                    // The grid is rebound only after a successful save, so a failure leaves the
                    // grid as it was and shows the exception message.
                    radGrid.Rebind();
                    this.radPanel.Alert("selected file deleted successfully");
                }
                catch (Exception ex)
                {
                    this.radPanel.Alert("Could not delete the selected file. [" + ex.Message + "]");
                }
            }
        }

        protected void DelFullVideo(object sender, EventArgs e)
        {
            // Same flow as DelShortVideo, but it acts on FullVideoFile and the FullVideo flag.
            string prodVerID = ((LinkButton)sender).CommandArgument;

            if (prodVerID.Length > 0)
            {
                Calletor.VProdVersion pVer = new Calletor.VProdVersion("ProdVersionID", prodVerID);
                Calletor.ProdVersion pVer2 = new Calletor.ProdVersion(prodVerID);
                
                try
                {
                    if (File.Exists(Server.MapPath("../videos/" + pVer.ProductCode) + "/" + pVer.FullVideoFile))
                    File.Delete(Server.MapPath("../videos/" + pVer.ProductCode) + "/" + pVer.FullVideoFile);

                    pVer2.FullVideo = false;
                    pVer2.FullVideoFile = "";
                    pVer2.Save();

                    radGrid.Rebind();
                    this.radPanel.Alert("selected file deleted successfully");
                }
                catch (Exception ex)
                {
                    this.radPanel.Alert("Could not delete the selected file. [" + ex.Message + "]");
                }
            }
        }
    }
}
