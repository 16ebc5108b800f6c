using System.Web.UI.WebControls;

namespace CytaRen.Admin
{
    public partial class RF_Upload_Press
    {
        protected Panel pnlUpload;
        protected FileUpload flRF1;
        protected FileUpload flRF2;
        protected FileUpload flRF3;
        protected FileUpload flRF4;
        protected FileUpload flRF5;
        protected FileUpload flRF6;
        protected FileUpload flRF7;
        protected ImageButton btnUpload;
        protected Panel pnlInfo1;
        protected Label lblInfo1;
        protected Panel pnlInfo2;
        protected Label lblInfo2;
        protected Panel pnlInfo3;
        protected Label lblInfo3;
        protected Panel pnlInfo4;
        protected Label lblInfo4;
        protected Panel pnlInfo5;
        protected Label lblInfo5;
        protected Panel pnlInfo6;
        protected Label lblInfo6;
        protected Panel pnlInfo7;
        protected Label lblInfo7;
        protected GridView gv;
    }
}
