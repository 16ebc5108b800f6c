/*
 * Replaces the page's view-state storage: state is serialized with ObjectStateFormatter,
 * compressed, protected with MachineKey and kept in a hidden form field.
 */
using System;
using System.Web.UI;
using System.Web;
using System.Web.Security;
using System.IO;

namespace Calletor
{
    public abstract class BasePage2 : System.Web.UI.Page
    {
        private ObjectStateFormatter _formatter = new ObjectStateFormatter();
        protected override void SavePageStateToPersistenceMedium(object viewState)
        {
            MemoryStream ms = new MemoryStream();
            _formatter.Serialize(ms, viewState);
            byte[] by = ms.ToArray();
            ClientScript.RegisterHiddenField("__COMPRESSEDVIEWSTATE", MachineKey.Encode(CompressViewState.Compress(by), MachineKeyProtection.All));
        }
        protected override object LoadPageStateFromPersistenceMedium()
        {
            string viewState = Request.Form["__COMPRESSEDVIEWSTATE"];
            byte[] bytes = MachineKey.Decode(viewState, MachineKeyProtection.All);
            bytes = CompressViewState.Decompress(bytes);
            // Deserialize takes a base64 string, so the decompressed bytes are re-encoded; loading
            // undoes the save steps in reverse order.
            return _formatter.Deserialize(Convert.ToBase64String(bytes));
        }
    }
}
