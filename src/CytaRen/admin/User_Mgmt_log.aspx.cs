/*
 * Admin grid listing one site user's detail records, where the user is chosen by the uid query
 * value.
 */
using System;
using System.Data;
using Telerik.Web.UI;
using SubSonic;
using Artem.Web.UI.Controls;
using Calletor;

namespace CytaRen.Admin
{
    public class User_Mgmt_log : BasePage
    {
        #region UI ControlS

        protected Telerik.Web.UI.RadCodeBlock RadCodeBlock1;
        protected RadAjaxPanel pnlUpdate;

        protected System.Web.UI.WebControls.HiddenField hdnUserID;
        protected Telerik.Web.UI.RadGrid radGrid;

        #endregion

        #region Events
        
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                // Falls back to "0" when uid is absent. The value is kept in a hidden field so
                // grid rebinds on postback still know the user.
                hdnUserID.Value = CytaRen.Common.Utility.GetRequestedVal("uid", "0");
            }
        }

        protected void radGrid_NeedDataSource(object source, GridNeedDataSourceEventArgs e)
        {
            DataTable dt = null;
            // "0" means no user, so the grid is given a null source and shows no rows. A
            // non-numeric uid makes Convert.ToInt32 throw.
            if (hdnUserID.Value != "0")
            {
                dt = Calletor.RfController.SiteUser_Detail(Convert.ToInt32(hdnUserID.Value));
            }
            radGrid.DataSource = dt;
        }

        #endregion
    }
}
