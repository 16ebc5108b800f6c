    #pragma warning disable 1591

    namespace CytaRen.Admin {
        
        
        public partial class RF_Upload_News {
            protected global::System.Web.UI.WebControls.Panel pnlUpload;

            protected global::System.Web.UI.WebControls.FileUpload flRF1;
            protected global::System.Web.UI.WebControls.FileUpload flRF2;
            protected global::System.Web.UI.WebControls.FileUpload flRF3;
            protected global::System.Web.UI.WebControls.FileUpload flRF4;
            protected global::System.Web.UI.WebControls.FileUpload flRF5;
            protected global::System.Web.UI.WebControls.FileUpload flRF6;
            protected global::System.Web.UI.WebControls.FileUpload flRF7;

            protected global::System.Web.UI.WebControls.ImageButton btnUpload;

            protected global::System.Web.UI.WebControls.Panel pnlInfo1;
            protected global::System.Web.UI.WebControls.Label lblInfo1;

            protected global::System.Web.UI.WebControls.Panel pnlInfo2;
            protected global::System.Web.UI.WebControls.Label lblInfo2;

            protected global::System.Web.UI.WebControls.Panel pnlInfo3;
            protected global::System.Web.UI.WebControls.Label lblInfo3;

            protected global::System.Web.UI.WebControls.Panel pnlInfo4;
            protected global::System.Web.UI.WebControls.Label lblInfo4;

            protected global::System.Web.UI.WebControls.Panel pnlInfo5;
            protected global::System.Web.UI.WebControls.Label lblInfo5;

            protected global::System.Web.UI.WebControls.Panel pnlInfo6;
            protected global::System.Web.UI.WebControls.Label lblInfo6;

            protected global::System.Web.UI.WebControls.Panel pnlInfo7;
            protected global::System.Web.UI.WebControls.Label lblInfo7;


            /// <summary>
            /// gv control.
            /// </summary>
            /// <remarks>
            /// Auto-generated field.
            /// To modify move field declaration from designer file to code-behind file.
            /// </remarks>
            protected global::System.Web.UI.WebControls.GridView gv;
        }
    }
