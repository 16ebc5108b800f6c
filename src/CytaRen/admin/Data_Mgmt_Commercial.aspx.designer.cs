    #pragma warning disable 1591

    namespace CytaRen.Admin {
        
        
        public partial class Data_Mgmt_Commercial {
            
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
            /// calS control.
            /// </summary>
            /// <remarks>
            /// Auto-generated field.
            /// To modify move field declaration from designer file to code-behind file.
            /// </remarks>
            protected global::Telerik.Web.UI.RadCalendar calS;
            
            /// <summary>
            /// calE control.
            /// </summary>
            /// <remarks>
            /// Auto-generated field.
            /// To modify move field declaration from designer file to code-behind file.
            /// </remarks>
            protected global::Telerik.Web.UI.RadCalendar calE;
            
            /// <summary>
            /// btnDeleteAll control.
            /// </summary>
            /// <remarks>
            /// Auto-generated field.
            /// To modify move field declaration from designer file to code-behind file.
            /// </remarks>
            protected global::System.Web.UI.WebControls.LinkButton btnDeleteAll;
            
            /// <summary>
            /// btnDeleteEverything control.
            /// </summary>
            /// <remarks>
            /// Auto-generated field.
            /// To modify move field declaration from designer file to code-behind file.
            /// </remarks>
            protected global::System.Web.UI.WebControls.LinkButton btnDeleteEverything;
            
            /// <summary>
            /// radGrid control.
            /// </summary>
            /// <remarks>
            /// Auto-generated field.
            /// To modify move field declaration from designer file to code-behind file.
            /// </remarks>
            protected global::Telerik.Web.UI.RadGrid radGrid;
            
            /// <summary>
            /// sqlDSComm control.
            /// </summary>
            /// <remarks>
            /// Auto-generated field.
            /// To modify move field declaration from designer file to code-behind file.
            /// </remarks>
            protected global::System.Web.UI.WebControls.SqlDataSource sqlDSComm;
        }
    }
