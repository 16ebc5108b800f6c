/*
 * Client default page; it adds no load logic beyond what it inherits from BasePage.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace CytaRen.Client
{
    public class Default : Calletor.BasePage
    {
        protected void Page_Load(object sender, EventArgs e)
        {

        }

    }
}
