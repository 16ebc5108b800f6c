    #pragma warning disable 1591

    namespace CytaRen.Admin {
        
        
        public partial class Data_Mgmt_Sector {
            
            /// <summary>
            /// RadCodeBlock1 control.
            /// </summary>
            /// <remarks>
            /// Auto-generated field.
            /// To modify move field declaration from designer file to code-behind file.
            /// </remarks>
            protected global::Telerik.Web.UI.RadCodeBlock RadCodeBlock1;
            
            /// <summary>
            /// radPanel control.
            /// </summary>
            /// <remarks>
            /// Auto-generated field.
            /// To modify move field declaration from designer file to code-behind file.
            /// </remarks>
            protected global::Telerik.Web.UI.RadAjaxPanel radPanel;
            
            /// <summary>
            /// radGrid control.
            /// </summary>
            /// <remarks>
            /// Auto-generated field.
            /// To modify move field declaration from designer file to code-behind file.
            /// </remarks>
            protected global::Telerik.Web.UI.RadGrid radGrid;
            
            /// <summary>
            /// sqlDSSubSec control.
            /// </summary>
            /// <remarks>
            /// Auto-generated field.
            /// To modify move field declaration from designer file to code-behind file.
            /// </remarks>
            protected global::System.Web.UI.WebControls.SqlDataSource sqlDSSubSec;
            
            /// <summary>
            /// sqlDSCat control.
            /// </summary>
            /// <remarks>
            /// Auto-generated field.
            /// To modify move field declaration from designer file to code-behind file.
            /// </remarks>
            protected global::System.Web.UI.WebControls.SqlDataSource sqlDSCat;
        }
    }
