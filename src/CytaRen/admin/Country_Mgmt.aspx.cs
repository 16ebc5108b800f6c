/*
 * Admin page that edits which media types a country has, stored as CountryMedium rows pairing
 * CountryID with MediaTypeCode. Choosing a country checks the media types it already has; saving
 * inserts rows for newly checked types and deletes rows for unchecked ones.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using CytaRen.Common;
using Calletor;
using SubSonic;

namespace CytaRen.Admin
{
    public partial class Country_Mgmt : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {                
            }
            // Runs on every request: editing and saving are enabled only when a real country is
            // chosen, since the placeholder item has value 0.
            btnSave.Visible = lstMediaType.Enabled= Utility.ToInt( lstCountry.SelectedValue)>0;
            lblMsg.Text = "";
        }

        protected void lstCountry_DataBound(object sender, EventArgs e)
        {
            lstCountry.Items.Insert(0, new ListItem("- SELECT -", "0"));
        }

        protected void lstCountry_SelectedIndexChanged(object sender, EventArgs e)
        {
            DataTable dtMedCountry = CountryMedium.Query()
                .WHERE("CountryID", lstCountry.SelectedValue)
                .ExecuteDataSet().Tables[0];
            // Clears every check first so types from the previously chosen country do not stay
            // checked.
            foreach (ListItem li in lstMediaType.Items)
            {
                li.Selected = false;
            }
            foreach (DataRow dr in dtMedCountry.Rows)
            {
                foreach (ListItem li in lstMediaType.Items)
                {
                    if (li.Value == dr["MediaTypeCode"].ToString())
                    {
                        li.Selected = true;
                    }
                }
            }
        }

        protected void btnSave_Clicked(object sender, EventArgs e)
        {
            byte CountryID = Utility.ToByte(lstCountry.SelectedValue);
            foreach(ListItem li in lstMediaType.Items)
            {
                if (li.Selected)
                {
                    // Inserts only when no matching row exists, so saving twice does not duplicate
                    // a pair.
                    if(CountryMedium.Query()
                        .WHERE("CountryID", CountryID)
                        .AND("MediaTypeCode", li.Value)
                        .GetCount("CountryID") ==0)
                    {

                        CountryMedium c = new CountryMedium();
                        c.CountryID = CountryID;
                        c.MediaTypeCode = Utility.ToInt(li.Value);
                        c.Save();
                    }
                }
                else
                {
                    // Unchecked types are deleted whether or not a row exists; e.g. country 3 with
                    // type 2 checked and type 5 unchecked keeps or adds (3,2) and removes (3,5).
                    DeleteQuery dq = new DeleteQuery(CountryMedium.Schema.TableName);
                    dq.WHERE("CountryID", CountryID)
                             .AND("MediaTypeCode", li.Value)
                             .GetCount("CountryID");
                    dq.Execute();
                }
            }
            lblMsg.Text = "Selected Country & Media Combination saved successfully.";
        }
    }

}
