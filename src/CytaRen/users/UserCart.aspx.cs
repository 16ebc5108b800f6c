/*
 * Shows the current cart in a RadGrid and lets the user remove an item, clear the cart or check
 * out, all through Common.Cart. The grid loads its data in NeedDataSource, so after each change
 * the handlers call Rebind to fetch the cart again.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Telerik.Web.UI;
using CytaRen.Common;
using Calletor;

namespace CytaRen.Users
{
    public partial class UserCart : Calletor.BasePage
    {
        protected void Page_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The grid calls this whenever it needs data, including after Rebind, and the cart
        /// collection is fetched anew each time.
        /// </summary>
        protected void radGrid_NeedDataSource(object source, GridNeedDataSourceEventArgs e)
        {
            OrderDetailCollection coll = Common.Cart.GetCart();
            radGrid.DataSource = coll;
        }

        protected void radGrid_PreRender(object sender, EventArgs e)
        {
        }

        protected void radGrid_ItemCommand(object source, GridCommandEventArgs e)
        {
            if (e.CommandName == "Remove")
            {
                // The row's ProdVersionID is read from the grid's data keys, so ProdVersionID must
                // be listed in the table view's DataKeyNames.
                string prodVersionID = e.Item.OwnerTableView.DataKeyValues[e.Item.ItemIndex]["ProdVersionID"].ToString();
                Common.Cart.RemoveItem(Utility.ToInt(prodVersionID));

                this.radGrid.Rebind();

                Common.AjaxFuncs.MsgBox(this.Page, "Selected item removed from the cart successfully");
            }
        }
        protected void lnkCheckout_Click(object sender, EventArgs e)
        {
            // The check counts the rows currently bound to the grid, not the cart store itself.
            if (this.radGrid.Items.Count <= 0)
            {
                lblMsg.Text = "You can't proceed to checkout with an empty cart. You must add a video to cart first.<br>";
                return;
            }

            string msg;
            // On failure, Checkout's message is shown in the label and the user stays on the page.
            // On success, the user is sent to orders.aspx through Common.AjaxFuncs.Redirect.
            if (!Common.Cart.Checkout(out msg))
                lblMsg.Text = msg;
            else
                Common.AjaxFuncs.Redirect(this.Page, "orders.aspx");
        }
        protected void lnkClearCart_Click(object sender, EventArgs e)
        {
            Common.Cart.ClearCart();
            this.radGrid.Rebind();
        }
}
}
