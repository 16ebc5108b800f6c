// Replaces AjaxControlToolkit's AutoCompleteExtender and ModalPopupExtender (not served): plain stand-ins.
// AutoCompleteExtender keeps its settings and makes the items its page methods return; it adds no client script,
// so the target text box is a plain text box. ModalPopupExtender's Show/Hide show or hide the PopupControlID element.
using System.Web.Script.Serialization;
using System.Web.UI;

namespace AjaxControlToolkit
{
    public class AutoCompleteExtender : Control
    {
        public string TargetControlID { get; set; }
        public string BehaviorID { get; set; }
        public string ContextKey { get; set; }
        public string ServicePath { get; set; }
        public string ServiceMethod { get; set; }
        public string ScriptPath { get; set; }
        public int MinimumPrefixLength { get; set; } = 3;
        public int CompletionSetCount { get; set; } = 10;
        public string OnClientItemSelected { get; set; }

        /// <summary>One item of a completion list: its text and value, as JSON.</summary>
        public static string CreateAutoCompleteItem(string text, string value) =>
            new JavaScriptSerializer().Serialize(new { First = text, Second = value });
    }

    public class ModalPopupExtender : Control
    {
        public string TargetControlID { get; set; }
        public string PopupControlID { get; set; }
        public string BackgroundCssClass { get; set; }

        public void Show() => Display("block");
        public void Hide() => Display("none");

        void Display(string how)
        {
            Control popup = NamingContainer.FindControl(PopupControlID);
            if (popup != null)
                Page.ClientScript.RegisterStartupScript(GetType(), UniqueID, "document.getElementById('" + popup.ClientID + "').style.display='" + how + "';", true);
        }
    }
}
