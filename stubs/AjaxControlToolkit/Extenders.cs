// Replaces AjaxControlToolkit's AutoCompleteExtender and ModalPopupExtender (not served): small stand-ins.
// AutoCompleteExtender: once MinimumPrefixLength characters are typed into its target box, the page's script calls
// ServiceMethod as a page method (of ServicePath when set) with prefixText, count and contextKey, lists the items under
// the box, and on a pick puts the item's text into the box and calls OnClientItemSelected with its text and value.
// ModalPopupExtender's Show/Hide show or hide the PopupControlID element.
using System.Web.Script.Serialization;
using System.Web.UI;
using System.Web.UI.WebControls;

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
        /// <summary>Kept in view state: the site sets it on the first load only.</summary>
        public string OnClientItemSelected { get => (string)ViewState["OnClientItemSelected"]; set => ViewState["OnClientItemSelected"] = value; }

        /// <summary>The target box carries this extender's settings; one script per page serves every such box.</summary>
        protected override void OnPreRender(System.EventArgs e)
        {
            base.OnPreRender(e);
            var box = (WebControl)NamingContainer.FindControl(TargetControlID);
            string url = (string.IsNullOrEmpty(ServicePath) ? Page.Request.FilePath : ResolveUrl(ServicePath)) + "/" + ServiceMethod;
            box.Attributes["autocomplete"] = "off";
            box.Attributes["data-autocomplete"] = new JavaScriptSerializer().Serialize(new { url, min = MinimumPrefixLength, count = CompletionSetCount, key = ContextKey, selected = OnClientItemSelected });
            Page.ClientScript.RegisterClientScriptBlock(typeof(AutoCompleteExtender), "AutoCompleteExtender", Script, true);
        }

        const string Script = @"if (!window.AutoCompleteExtender) {
  window.AutoCompleteExtender = true;
  document.addEventListener('input', function (e) {
    var box = e.target, ac = box.getAttribute && box.getAttribute('data-autocomplete');
    if (!ac) return;
    ac = JSON.parse(ac);
    var list = document.getElementById(box.id + '_completionList');
    if (!list) {
      list = document.createElement('ul');
      list.id = box.id + '_completionList';
      list.style.cssText = 'position:absolute;z-index:1000;margin:0;padding:0;list-style:none;background:#fff;border:1px solid #888;cursor:default';
      box.parentNode.insertBefore(list, box.nextSibling);
      box.addEventListener('blur', function () { list.style.display = 'none'; });
    }
    list.style.display = 'none';
    var prefix = box.value;
    if (prefix.length < ac.min) return;
    var x = new XMLHttpRequest();
    x.open('POST', ac.url);
    x.setRequestHeader('Content-Type', 'application/json; charset=utf-8');
    x.onload = function () {
      if (x.status != 200 || box.value != prefix) return;
      list.innerHTML = '';
      JSON.parse(x.responseText).d.forEach(function (d) {
        var item; try { item = JSON.parse(d); } catch (err) { item = { First: d, Second: d }; }
        var li = document.createElement('li');
        li.textContent = item.First;
        li.addEventListener('mousedown', function (ev) {
          ev.preventDefault();
          box.value = item.First;
          list.style.display = 'none';
          if (ac.selected && window[ac.selected]) window[ac.selected](box, { get_text: function () { return item.First; }, get_value: function () { return item.Second; } });
        });
        list.appendChild(li);
      });
      list.style.display = list.firstChild ? 'block' : 'none';
    };
    x.send(JSON.stringify({ prefixText: prefix, count: ac.count, contextKey: ac.key }));
  });
}";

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
