/*
 * Runs the web application's lifecycle hooks. New sessions start with three country-related
 * session keys cleared. On each request from an authenticated forms user, the principal is
 * replaced with one whose roles come from the authentication ticket.
 */
using System;
using System.Web;
using System.Web.SessionState;
using System.Web.Security;
using System.Web.Routing;
using System.Security.Principal;

namespace CytaRen
{
	public class Global : System.Web.HttpApplication
	{
		private void Application_Start(object sender, System.EventArgs e)
		{
		}

		private void Application_End(object sender, System.EventArgs e)
		{
		}

		private void Application_Error(object sender, System.EventArgs e)
		{            
            // Fires when an error occurs
		}

		private void Session_Start(object sender, System.EventArgs e)
		{
            // Each new session starts with these keys set to null, so code that reads them sees no
            // stored country until one is assigned.
            Session["AdminCountry"] = null;
            Session["UserCountryID"] = null;
            Session["UserCountryName"] = null;

		}

		private void Session_End(object sender, System.EventArgs e)
		{
		}

        protected void Application_AuthenticateRequest(Object sender, EventArgs e)
        {
            if (HttpContext.Current.User != null)
            {
                if (HttpContext.Current.User.Identity.IsAuthenticated)
                {
                    if (HttpContext.Current.User.Identity is FormsIdentity)
                    {
                        FormsIdentity identity = (FormsIdentity)HttpContext.Current.User.Identity;
                        FormsAuthenticationTicket ticket = identity.Ticket;


                        string userData = ticket.UserData;
                        // The ticket's UserData is read as a comma-separated role list:
                        // "Admin,Editor" gives two roles, and an empty UserData gives one
                        // empty-string role.
                        string[] roles = userData.Split(',');
                        // Replacing the principal lets later role checks in this request see the
                        // ticket's roles. Only authenticated forms identities reach this line;
                        // other users keep their principal.
                        HttpContext.Current.User = new GenericPrincipal(identity, roles);

                    }
                }
            }
        }
		
		
	}
}
