/*
 * Code-behind for an admin page that lists media records for one media type at a time and lets the
 * user add or delete them. The drop-down of media types drives the grid: changing it rebinds the
 * grid, and NeedDataSource filters the media by the selected type code. The add button checks for
 * duplicates before saving, and a delete re-queries the grid.
 */
namespace CytaRen.Admin
{
    using System;
    using System.Data;
    using Telerik.Web.UI;
    using Calletor;
    using System.Web.UI.WebControls;
    using CytaRen.Common;

    public partial class Data_Mgmt_Media : Calletor.BasePage
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // Bound only on the first request, so on postbacks the list keeps its items and the
            // user's chosen type.
            if (!IsPostBack)
            {
                lstMediaType.DataSourceID = "sqlDSMediaType";
                lstMediaType.DataTextField = "MediaTypeName";
                lstMediaType.DataValueField = "MediaTypeCode";
                lstMediaType.DataBind();
                // Starts on the item whose text is "TV", so the grid's first query filters by that
                // type's code.
                CytaRen.Common.Utility.SelectListItemByText(lstMediaType, "TV");
            }
        }

        protected void lstMediaType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Rebind makes the grid raise NeedDataSource again, which re-reads media for the newly
            // selected type.
            radGrid.Rebind();
        }

        protected void radGrid_NeedDataSource(object source, GridNeedDataSourceEventArgs e)
        {
            // Returns every media column plus LastModifiedDate, which is DateModified turned into
            // text with SQL Server style 101 (mm/dd/yyyy). Rows are limited to the type code
            // selected in lstMediaType.
            DataTable dt = Medium.Query().SetSelectList("*, CONVERT(VARCHAR, DateModified, 101) AS LastModifiedDate")
                .WHERE("MediaTypeCode", lstMediaType.SelectedValue.ToString()).ExecuteDataSet().Tables[0];

            radGrid.DataSource = dt;
        }

        protected void radGrid_DeleteCommand(object source, GridCommandEventArgs e)
        {
            // Rows in a nested table bound to sqlDSProg are programs keyed by ProgramCode. All
            // other rows are media in the master table, keyed by MediaCode.
            if (e.Item.OwnerTableView.DataSourceID == "sqlDSProg")
            {
                string pkid = e.Item.OwnerTableView.DataKeyValues[e.Item.ItemIndex]["ProgramCode"].ToString();
                try
                {
                    Program.Delete(pkid);
                }
                catch (Exception ex)
                {
                    CytaRen.Common.AjaxFuncs.MsgBox(this, "Failed to delete this record, because related data (child records) exists in other tables." + ex.Message); 
                }
            }
            else
            {
                string pkid = radGrid.MasterTableView.DataKeyValues[e.Item.ItemIndex]["MediaCode"].ToString();
                try
                {
                    Medium.Delete(pkid);
                }
                catch
                {
                    // Any failure of the delete is reported as a child-record conflict. The grid
                    // is rebound either way, so it shows what is actually stored.
                    CytaRen.Common.AjaxFuncs.MsgBox(this, "Failed to delete this record, because related data (child records) exists in other tables.");
                }
                radGrid.Rebind();
            }

        }

        protected void radGrid_UpdateCommand(object source, GridCommandEventArgs e)
        {
        }



        protected void btnAddNew_Clicked(object sender, EventArgs e)
        {
            // Two checks run before saving. The code must be unused across all media, and the name
            // must be unused within the selected type, so the same name under a different type
            // passes.
            if (Medium.Query().WHERE("MediaCode", tbMediaCode.Text.Trim()).GetCount("MediaCode") > 0)
            {

                CytaRen.Common.AjaxFuncs.MsgBox(this.Page, "This media code already exists");
            }
            else if (Medium.Query().WHERE("MediaName", tbMediaName.Text.Trim())
                .AND("MediaTypeCode", lstMediaType.SelectedValue).GetCount("MediaCode") > 0)
            {
                CytaRen.Common.AjaxFuncs.MsgBox(this.Page, "Cannot Add this Media record. Another Channel / media already exists under " + lstMediaType.SelectedItem.Text);
            }
            else
            {
                Medium medium = new Medium();

                medium.MediaCode = Utility.ToInt(tbMediaCode.Text.Trim());
                medium.MediaName = tbMediaName.Text.Trim();
                medium.MediaTypeCode = Utility.ToInt(lstMediaType.SelectedValue);

                medium.Save();
                // Runs only after Save returns; the confirmation and the grid re-query follow.
                App.ReloadAppData();
                CytaRen.Common.AjaxFuncs.MsgBox(this.Page, "New Media / channel saved successfully.");
                radGrid.Rebind();
            }

        }



    }
}
