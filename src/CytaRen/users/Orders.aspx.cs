/*
 * Lists the signed-in user's orders in a Telerik grid and serves an order's media files as one zip
 * download. The grid asks for rows through radGrid_NeedDataSource, which filters the order view by
 * the current user. Row and toolbar commands arrive in radGrid_ItemCommand: one exports the
 * expanded grid to PDF, the other builds the zip straight into the HTTP response and ends the
 * request. radGrid_ItemCreated marks the select-cell controls for full postbacks, and
 * btnPrint_Clicked repeats the PDF export.
 */
namespace CytaRen.Users {
    using System;
    using System.Web;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;
    using Telerik.Web.UI;
    using CytaRen.Common;
    using System.Data;
    using Ionic;
    using System.IO;
    using Ionic.Zip;


    public partial class Orders : Calletor.BasePage {
        public Orders() {
        }

        protected void Page_Load(object sender, EventArgs e) {
        }
        protected void radGrid_NeedDataSource(object source, GridNeedDataSourceEventArgs e) {
            // Fetches every column of the order view plus OrderDate, which is DateAdded formatted
            // by SQL Server style 101 as mm/dd/yyyy. Only the current user's rows are returned,
            // highest order id first.
            DataTable dt = SubSonic.ReadOnlyRecord<Calletor.VOrder>.Query()
                .SetSelectList("*, CONVERT(VARCHAR, DateAdded, 101) AS OrderDate")
                .WHERE("SiteUserID", AppUser.CurrUserID)
                .ORDER_BY("orderid DESC")
                .ExecuteDataSet().Tables[0];
            radGrid.DataSource = dt;
        }

        protected void radGrid_ItemCommand(object sender, GridCommandEventArgs e) {
            if (e.CommandName == "ExportToPdf") {
                // Hierarchy expansion is set before Rebind so the detail tables are loaded and
                // included when the PDF is generated.
                radGrid.MasterTableView.HierarchyDefaultExpanded = true;
                radGrid.MasterTableView.Rebind();

                radGrid.ExportSettings.OpenInNewWindow = true;
                radGrid.ExportSettings.ExportOnlyData = true;
                radGrid.MasterTableView.HierarchyDefaultExpanded = true;
                radGrid.MasterTableView.ExportToPdf();

            }
            else if (e.CommandName == "DownloadAll") {
                GridDataItem item = e.Item as GridDataItem;
                // GetDataKeyValue needs OrderID among the grid's data key names. A non-positive id
                // falls through and sends nothing.
                int OrderID = Convert.ToInt32(item.GetDataKeyValue("OrderID"));
                if (OrderID > 0) {
                    DataTable dt = SubSonic.ReadOnlyRecord<Calletor.VOrderDetail>.Query()
                        .SetSelectList("*")
                        .WHERE("OrderID", OrderID)
                        .ExecuteDataSet().Tables[0];
                    // An order without detail rows leaves the response untouched, so the postback
                    // renders the page as usual.
                    if (dt.Rows.Count > 0) {
                        Response.Clear();
                        // Unbuffered output lets the archive stream to the client as zip.Save
                        // writes it.
                        Response.BufferOutput = false;

                        string selectedFile = string.Empty;
                        // Format has no placeholders here, so the name is plain concatenation:
                        // order 42 gives "42_Order.zip".
                        string zipName = String.Format(OrderID + "_" + "Order" + ".zip");
                        string path = string.Empty;
                        Response.ContentType = "application/zip";
                        Response.AddHeader("content-disposition", "filename=" + zipName);
                        using (ZipFile zip = new ZipFile()) {

                            foreach (DataRow row in dt.Rows) {
                                // Only path is reset for each row. For a media code not listed
                                // below, path stays empty, File.Exists returns false for it, and
                                // the row adds nothing.
                                path = string.Empty;
                                if (row["MediaTypeCode"].ToString() == "1") {
                                    selectedFile = row["ShortVideoFile"].ToString();
                                    path = Server.MapPath("../videos/" + selectedFile);
                                }
                                else if (row["MediaTypeCode"].ToString() == "3") {
                                    selectedFile = row["RadioFile"].ToString();
                                    path = Server.MapPath("../radio/" + selectedFile);
                                }
                                else if (row["MediaTypeCode"].ToString() == "5") {
                                    selectedFile = row["CableFile"].ToString();
                                    // Code 5 files are looked up in the radio folder, the same one
                                    // used for code 3.
                                    path = Server.MapPath("../radio/" + selectedFile);
                                }
                                else if (row["MediaTypeCode"].ToString() == "6") {
                                    selectedFile = row["PressFile"].ToString();
                                    path = Server.MapPath("../press/" + selectedFile);
                                }
                                else if (row["MediaTypeCode"].ToString() == "7") {
                                    selectedFile = row["OutDoorFile"].ToString();
                                    path = Server.MapPath("../outdoor/" + selectedFile);
                                }
                                else if (row["MediaTypeCode"].ToString() == "9") {
                                    selectedFile = row["InternetFile"].ToString();
                                    path = Server.MapPath("../internet/" + Convert.ToDateTime(row["RFDate"]).ToString("MMMM", System.Globalization.CultureInfo.InvariantCulture) + "/" + selectedFile);
                                }
                                if (selectedFile != "") {
                                    if (System.IO.File.Exists(path)) {
                                        try {
                                            // Each file is stored inside the archive under a
                                            // folder named "<OrderID>_Order". A file that AddFile
                                            // rejects is skipped, and the rest are still zipped.
                                            zip.AddFile(path, OrderID + "_" + "Order");
                                        }
                                        catch {
                                        }
                                    }
                                }
                            }
                            zip.Save(Response.OutputStream);
                        }
                        // Closing and ending the response stops the page from appending its markup
                        // after the archive bytes.
                        Response.Close();
                        Response.End();
                    }
                }

            }
        }
        /// <summary>
        /// Registers each control in the "selectButton" cell as a full postback control. A file
        /// download cannot be returned through an asynchronous partial update. Any failure, such as
        /// a missing column or a null result from ScriptManager.GetCurrent, is swallowed, and the
        /// row keeps its default postback behaviour.
        /// </summary>
        protected void radGrid_ItemCreated(object sender, GridItemEventArgs e) {
          if (e.Item is GridDataItem) {
            GridDataItem dataitem = (GridDataItem)e.Item;
            try {
              TableCell selectCell = (TableCell)dataitem["selectButton"];
              ControlCollection selectControls = selectCell.Controls;
              foreach (Control control in selectControls) {
                ScriptManager.GetCurrent(this.Page).RegisterPostBackControl(control);
              }
            }
            catch (Exception) {
            }
          }
        }
        /// <summary>
        /// Repeats the PDF export settings of the ExportToPdf command but does not call Rebind
        /// first.
        /// </summary>
        protected void btnPrint_Clicked(Object sender, EventArgs e) {
            radGrid.ExportSettings.OpenInNewWindow = true;
            radGrid.ExportSettings.ExportOnlyData = true;
            radGrid.MasterTableView.HierarchyDefaultExpanded = true;
            radGrid.MasterTableView.ExportToPdf();
        }
    }
}
