/*
 * Provides an ASMX web service, also reachable from script, that checks admin credentials against
 * ASP.NET Membership and Roles. It also declares a JSON-posting Create operation that deserializes
 * the body into Data.
 */
using System;
using System.Web;
using System.Web.Script.Services;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Data.SqlClient;
using System.ServiceModel;
using System.ServiceModel.Web;


namespace CytaRen.WebServicesForAndroid
{
    [WebService(Namespace = "http://ws.example/")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [System.ComponentModel.ToolboxItem(false)]

    [ScriptService]
    public class WebService1 : System.Web.Services.WebService
    {
        [WebMethod]
         public string checkAdmin(string username, string password)
        {

            // Returns "1" only when the password validates and the user holds the "admin" role.
            // The && skips the role lookup for bad credentials.
            if (System.Web.Security.Membership.ValidateUser(username, password) && System.Web.Security.Roles.IsUserInRole(username, "admin"))
            {
                return "1";
            }
            else
            {
                return "0";
            }
        }

        /// <summary>
        /// These WCF attributes map POST /Create with JSON bodies. Create has no WebMethod
        /// attribute, so the ASMX endpoint does not expose it.
        /// </summary>
        [OperationContract(Name = "Create")]
        [WebInvoke(
         UriTemplate = "/Create",
         Method = "POST",
         RequestFormat = WebMessageFormat.Json,
         ResponseFormat = WebMessageFormat.Json)]
        public bool Create(System.Text.StringBuilder strObj)
        {


            System.Web.Script.Serialization.JavaScriptSerializer dssr = new System.Web.Script.Serialization.JavaScriptSerializer();
            // JavaScriptSerializer fills Data through its public RealCost and Category setters,
            // matching JSON property names.
            Data dt = dssr.Deserialize<Data>(strObj.ToString());

            bool res = false;

            return res;
        }

    }
}


public class Data
{
    string realCost;
    string category;

    public string RealCost
        {
            get { return realCost; }
            set { realCost = value; }
       }
    public string Category
    {
        get { return category; }
        set { category = value; }
    }
    
}
