/*
 * Wraps an AjaxControlToolkit AutoCompleteExtender and its TextBox in a reusable user control. Its
 * properties pass straight through to the toolkit extender, and the picked value is kept in a
 * hidden field. On the first request it wires client-side handlers whose JavaScript function names
 * carry the control's ID. The hosting page must therefore define those functions for each
 * instance.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace CytaRen.Controls
{
    public class AutoCompleteExtender : System.Web.UI.UserControl
    {
        protected System.Web.UI.WebControls.TextBox tbAutoComplete;
        protected System.Web.UI.WebControls.HiddenField hdnSelectedValue;
        protected AjaxControlToolkit.AutoCompleteExtender AutoComplete;

        #region Define Properties
        public string BehaviorID
        {
            get
            {
                return AutoComplete.BehaviorID;
            }
            set
            {
                AutoComplete.BehaviorID = value;
            }
        }

        public string ContextKey
        {
            get
            {
                return AutoComplete.ContextKey;
            }
            set
            {
                AutoComplete.ContextKey = value;
            }
        }

        public string ServicePath
        {
            get
            {
                return AutoComplete.ServicePath;
            }
            set
            {
                AutoComplete.ServicePath = value;
            }
        }

        public string ScriptPath
        {
            get
            {
                return AutoComplete.ScriptPath;
            }
            set
            {
                AutoComplete.ScriptPath = value;
            }
        }
        
        public string ServiceMethod
        {
            get
            {
                return AutoComplete.ServiceMethod;
            }
            set
            {
                AutoComplete.ServiceMethod = value;
            }
        }

        public int MinimumPrefixLength
        {
            get
            {
                return AutoComplete.MinimumPrefixLength;
            }
            set
            {
                AutoComplete.MinimumPrefixLength = value;
            }
        }

        /// <summary>
        /// Exposes the toolkit's CompletionSetCount under another name; it caps how many
        /// suggestions the service is asked for.
        /// </summary>
        public int ResultSetCount
        {
            get
            {
                
                return AutoComplete.CompletionSetCount;                
            }
            set
            {
                AutoComplete.CompletionSetCount = value;
            }
        }

        /// <summary>
        /// Kept in a hidden field and not on the extender, so the value the client script writes
        /// there comes back with the postback form and can be read server-side.
        /// </summary>
        public string SelectedValue
        {
            get
            {
                return hdnSelectedValue.Value;
            }
            set 
            { 
                hdnSelectedValue.Value = value; 
            }
        }
        #endregion

        #region Events
        
        protected void Page_Init(object sender, EventArgs e)
        {
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            // Runs only when the page is not a postback; later requests rely on the controls' own
            // persisted state for these settings.
            if (!Page.IsPostBack)
            {
                ///Setting values for properties...
                BehaviorID = "AutoCompleteEx_" + this.ID;
                // Every client hook is suffixed with this.ID so several instances can share a
                // page. For an ID of "txtCity", the page needs JavaScript functions
                // ItemSelected_txtCity, Unselected_txtCity and Load_txtCity, and the behavior
                // becomes AutoCompleteEx_txtCity.
                AutoComplete.OnClientItemSelected = "ItemSelected_" + this.ID;
                // Every keystroke calls the Unselected_ handler, which lets client script clear a
                // stale selection once the user edits the text.
                tbAutoComplete.Attributes.Add("onkeyup", "javascript: Unselected_" + this.ID + "();");
                tbAutoComplete.Attributes.Add("onload", "javascript: Load_" + this.ID + "();");
            }
        }
        
        #endregion
    }

}
