/*
 * Wraps ScriptManager registration so server code, including during partial postbacks, can show
 * alerts and confirms, run scripts and open a URL in the parent frame. Apart from Redirect, each
 * call gets its own key from GetRandomCode.
 */
using System;
using System.Web.UI;

namespace CytaRen.Common
{
    public class AjaxFuncs
    {
        public static void MsgBox(Page page, string msg)
        {
            // Quotes are escaped so the text can sit inside the single-quoted alert literal: It's
            // "done" becomes It\'s \"done\".
            msg = msg.Replace("\"", "\\\"");
            msg = msg.Replace("'", "\\'");
            ScriptManager.RegisterClientScriptBlock(page, typeof(string), "jsm" + GetRandomCode(), "alert('" + msg + "')", true);
        }

        public static bool ConfirmBox(Page page, string msg, string hiddenField2Set)
        {
            msg = msg.Replace("\"", "\\\"");
            msg = msg.Replace("'", "\\'");
            // The confirm result, true or false, is written into the value of the element whose id
            // is hiddenField2Set; the method itself always returns false.
            string script = "document.getElementById('" + hiddenField2Set + "').value = confirm('" + msg + "')";
            ScriptManager.RegisterClientScriptBlock(page, typeof(string), "jsc" + GetRandomCode(), script, true);
            return false;
        }

        public static void RegisterScript(Page page, string script)
        {
            // The script is registered as given, so its own quoted strings stay valid.
            ScriptManager.RegisterClientScriptBlock(page, typeof(string), "jsr" + GetRandomCode(), script, true);
        }

        public static void RunJS(Page page, string script)
        {
            ScriptManager.RegisterStartupScript(page, typeof(string), "jss" + GetRandomCode(), script, true);
        }

        public static void Redirect(Page curPage, string url)
        {
            // The fixed key means only the first Redirect registered in a request is emitted.
            ScriptManager.RegisterClientScriptBlock(curPage, typeof(string), "ajaxredirect", "window.open('" + url + "', '_parent')", true);
        }

        private static string GetRandomCode()
        {
            // Gives a new key per call, for example 0.4816 becomes "04816", so ScriptManager does
            // not drop a script whose type and key match an earlier one.
            return new Random().NextDouble().ToString().Replace(".", "");
        }

        public static void LoginScreen(Page aspxPage, bool show)
        {
        }
    }
}
