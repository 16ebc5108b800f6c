/*
 * Code-behind for an admin grid that lists every type-of-buy record and supports delete. The grid
 * fills itself through NeedDataSource and re-queries after each delete.
 */
namespace CytaRen.Admin
{
    using System;
    using System.Data;
    using Telerik.Web.UI;
    using Calletor;
    using System.Web.UI.WebControls;

    public partial class Data_Mgmt_TypeOfBuy : Calletor.BasePage
    {

        protected void Page_Load(object sender, EventArgs e)
        {
        }

        protected void radGrid_NeedDataSource(object source, GridNeedDataSourceEventArgs e)
        {
            // Has no filter: all rows, plus DateModified formatted with SQL Server style 101 as
            // LastModifiedDate.
            DataTable dt = TypeOfBuy.Query().SetSelectList("*, CONVERT(VARCHAR, DateModified, 101) AS LastModifiedDate ").ExecuteDataSet().Tables[0];

            radGrid.DataSource = dt;
        }

        protected void radGrid_DeleteCommand(object source, GridCommandEventArgs e)
        {
            string pkid = radGrid.MasterTableView.DataKeyValues[e.Item.ItemIndex]["TypeOfBuyCode"].ToString();
            try
            {
                TypeOfBuy.Delete(pkid);
            }
            catch
            {
                // Any delete error is shown as a child-record message, and the grid rebinds
                // regardless.
                CytaRen.Common.AjaxFuncs.MsgBox(this, "Failed to delete this record, because related data (child records) exists in other tables");
            }
            radGrid.Rebind();
        }
    }
}
