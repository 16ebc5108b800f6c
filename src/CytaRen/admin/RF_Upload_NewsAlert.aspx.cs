/*
 * Imports up to seven news-alert CSV files and saves each row as a database record, with the
 * result of each file shown in its own label. btnUpload_Click passes each file control that has a
 * file to UploadRF. UploadRF first parses the whole CSV into a DataTable whose columns come from
 * GetRFDataTable, converting each field by its column type. It then saves each row as a
 * TblNewsAlert and passes the row's other-people list to a stored procedure with the new record's
 * id. A failure that UploadRF reports through its return value does not stop the later files.
 */
using System;
using System.Configuration;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.Configuration;
using System.IO;
using System.Text;
using SubSonic;
using System.Transactions;
using System.Data.SqlClient;
using LumenWorks.Framework;
using LumenWorks.Framework.IO;
using LumenWorks.Framework.IO.Csv;

using Calletor;
using CytaRen.Common;
using Common = CytaRen.Common;
using System.Threading;

namespace CytaRen.Admin
{
    public partial class RF_Upload_NewsAlert : Calletor.BasePage
    {
        /// <summary>
        /// These settings are read once, when the type is first used. A missing key makes ToString
        /// throw during type initialization.
        /// </summary>
        private static string AppName = ConfigurationManager.AppSettings["AppName"].ToString();
        private static string AdminEmail = ConfigurationManager.AppSettings["AdminEmail"].ToString();
    
        protected void Page_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The seven control/label pairs are handled the same way. An empty file name is only
        /// reported, while a processed file gets UploadRF's message, in blue if it returned true
        /// and in red if it returned false.
        /// </summary>
        protected void btnUpload_Click(object sender, EventArgs e)
        {
            string errMsg1 = "", errMsg2 = "", errMsg3 = "", errMsg4 = "", errMsg5 = "", errMsg6 = "", errMsg7 = "";

            if (flRF1.PostedFile.FileName.Length > 0)
            {
                lblInfo1.ForeColor = UploadRF(flRF1, out errMsg1) ? System.Drawing.Color.Blue : System.Drawing.Color.Red;
                lblInfo1.Text = errMsg1;
            }
            else
                lblInfo1.Text = "No file selected to upload";
            if (flRF2.PostedFile.FileName.Length > 0)
            {
                lblInfo2.ForeColor = UploadRF(flRF2, out errMsg2) ? System.Drawing.Color.Blue : System.Drawing.Color.Red;
                lblInfo2.Text = errMsg2;
            }
            else
                lblInfo2.Text = "No file selected to upload";
            if (flRF3.PostedFile.FileName.Length > 0)
            {
                lblInfo3.ForeColor = UploadRF(flRF3, out errMsg3) ? System.Drawing.Color.Blue : System.Drawing.Color.Red;
                lblInfo3.Text = errMsg3;
            }
            else
                lblInfo3.Text = "No file selected to upload";
            if (flRF4.PostedFile.FileName.Length > 0)
            {
                lblInfo4.ForeColor = UploadRF(flRF4, out errMsg4) ? System.Drawing.Color.Blue : System.Drawing.Color.Red;
                lblInfo4.Text = errMsg4;
            }
            else
                lblInfo4.Text = "No file selected to upload";
            if (flRF5.PostedFile.FileName.Length > 0)
            {
                lblInfo5.ForeColor = UploadRF(flRF5, out errMsg5) ? System.Drawing.Color.Blue : System.Drawing.Color.Red;
                lblInfo5.Text = errMsg5;
            }
            else
                lblInfo5.Text = "No file selected to upload";
            if (flRF6.PostedFile.FileName.Length > 0)
            {
                lblInfo6.ForeColor = UploadRF(flRF6, out errMsg6) ? System.Drawing.Color.Blue : System.Drawing.Color.Red;
                lblInfo6.Text = errMsg6;
            }
            else
                lblInfo6.Text = "No file selected to upload";
            if (flRF7.PostedFile.FileName.Length > 0)
            {
                lblInfo7.ForeColor = UploadRF(flRF7, out errMsg7) ? System.Drawing.Color.Blue : System.Drawing.Color.Red;
                lblInfo7.Text = errMsg7;
            }
            else
                lblInfo7.Text = "No file selected to upload";


            // This runs after all seven files are handled, so the results panels replace the
            // upload form even when some controls had no file.
            pnlInfo1.Visible = pnlInfo2.Visible = pnlInfo3.Visible = pnlInfo4.Visible = pnlInfo5.Visible = pnlInfo6.Visible = pnlInfo7.Visible = true;
            pnlUpload.Visible = false;
        }

        /// <summary>
        /// Works in two phases and reports the outcome in errMsg, which holds HTML. Every record is
        /// parsed into tblRF before anything is written, so a conversion error on any row saves no
        /// rows. A database error can stop the save loop part way through.
        /// </summary>
        private bool UploadRF(FileUpload flRF, out string errMsg)
        {
            byte country = AppUser.GetCountry();
            
            // The whole upload is decoded as Windows-1252 with byte-order-mark detection turned
            // off. It is read into one string, so the CSV reader parses from memory.
            StreamReader sr = new StreamReader(flRF.PostedFile.InputStream, Encoding.GetEncoding("Windows-1252"), false, 4096);
            // The reader is set for no header row, so the first line is data. It uses a comma
            // delimiter, double-quote quoting, a backslash escape, '☺' as the comment character,
            // and trims whitespace from every value.
            CsvReader csv = new CsvReader(new StringReader(sr.ReadToEnd()), false, ',', '"', '\\', '☺', ValueTrimmingOptions.All);
            DataTable tblRF = GetRFDataTable();

            // Column 0 of tblRF is ID, which the file does not supply, so the file must have
            // exactly 18 fields to match the 19 table columns. For example, a 17-field file fails
            // here before any row is read.
            if (csv.FieldCount != tblRF.Columns.Count - 1)
            {
                errMsg = "<h2>Upload Failed!!!</h2>Not a valid RF file. Field length is different";
                return false;
            }

            // These counters are 1-based for the error message. A failure in the third record's
            // RFDate field reports Row: 3, Col: 2.
            int rowNo = 0, colNo = 0;

            try
            {
                while (csv.ReadNextRecord())
                {
                    rowNo++;
                    DataRow dr = tblRF.NewRow();
                    // CSV field i fills table column i+1, which skips ID. For example, csv[0] goes
                    // to MediaCode and csv[1] goes to RFDate.
                    for (int i = 0; i < tblRF.Columns.Count - 1; i++)
                    {
                        colNo = i + 1;
                        // The converter is chosen by the target column's CLR type name. A type not
                        // listed here leaves the cell unset.
                        switch (tblRF.Columns[i + 1].DataType.Name)
                        {
                            case "DateTime":
                                // The raw date text goes through GetDateNewsAlertFromNumber and
                                // then IsNullDate before it is stored.
                                dr[i + 1] = Utility.IsNullDate(Utility.GetDateNewsAlertFromNumber(csv[i].ToString()));
                                break;
                            
                            case "Int32":
                                dr[i + 1] = Utility.IsNullInt(csv[i].ToString());
                                break;
                            case "String":
                                dr[i + 1] = Utility.IsNullStr(csv[i]);
                                break;
                            case "Boolean":
                                dr[i + 1] = Utility.IsNullBool(csv[i]);
                                break;
                            case "Decimal":
                                dr[i + 1] = Utility.IsNullDec(csv[i]);
                                break;
                            case "Double":
                                dr[i + 1] = Utility.IsNullDec(csv[i]);
                                break;
                            default:
                                break;
                        }
                    }
                    // The ID column is never filled, so every row leaves it at its default.
                    tblRF.Rows.Add(dr);
                }
            }
            catch (Exception ex)
            {
                errMsg = "<h2>Upload Failed!!!</h2>Failed to shift data from CSV to DB. CSV Row: " + rowNo + ", Col: " + colNo + "." + ex.Message;
                return false;
            }

            // The scope below uses TransactionScopeOption.Suppress, so the saves run outside any
            // ambient transaction. Each Save stands on its own, and rows written before an
            // exception stay in the database.
            TransactionOptions trxOption = new TransactionOptions();
            trxOption.Timeout = new TimeSpan(0, 2, 0);
            trxOption.IsolationLevel = System.Transactions.IsolationLevel.ReadUncommitted;
            // This starting value is overwritten by the first row's RFDate before it is used.
            DateTime today = DateTime.Now.AddYears(50);

            // The shared connection scope makes Save and the two stored-procedure calls that
            // follow it run on one connection.
            using (TransactionScope T = new TransactionScope(TransactionScopeOption.Suppress, trxOption))
            using (SharedDbConnectionScope dbs = new SharedDbConnectionScope(ConfigurationManager.ConnectionStrings["DBCalletor"].ToString()))
                try
                {
                    foreach (DataRow row in tblRF.Rows)
                    {
                        // A null RFDate is stored as DateTime.MinValue rather than being rejected.
                        today = Utility.IsNullDate(row["RFDate"], DateTime.MinValue);
                        int mediaCode;
                        mediaCode = Utility.IsNullInt(row["MediaCode"]);
                        int mediaTypeCode = Common.App.GetMediaTypeCode(mediaCode);
                        string mediaCat = "";
                        // Media type codes that are not listed leave mediaCat as an empty string.
                        switch (mediaTypeCode)
                        {
                            case 1: case 3: case 5: mediaCat = "TVCR"; break;  //Tv, Radio, Cable
                            case 6: mediaCat = "PR"; break;  //Print
                            case 7: mediaCat = "OD"; break;  //Outdoor
                            case 8: mediaCat = "NS"; break;  //News Alert
                            case 9: mediaCat = "IN"; break;  //Internet
                        }

                        Calletor.TblNewsAlert RFTbl = new Calletor.TblNewsAlert();

                        RFTbl.MediaCode = mediaCode;
                        RFTbl.RFDate = today;
                        RFTbl.MediaDescription = Utility.IsNullStr(row["MediaDescription"]);
                        // This column has no null helper, unlike most of the others. A DBNull here
                        // throws InvalidCastException, which the catch below reports.
                        RFTbl.SectionCode = Convert.ToInt32(row["SectionCode"]);
                        RFTbl.SectionDescription = Utility.IsNullStr(row["SectionDescription"]);
                        // ToString turns a DBNull into an empty string, so PageorHour is never
                        // null.
                        RFTbl.PageorHour = row["PageorHour"].ToString();
                        RFTbl.Duration = Utility.IsNullStr(row["Duration"]);
                        RFTbl.Advertiser = Utility.IsNullStr(row["Advertiser"]);
                        RFTbl.Title = Utility.IsNullStr(row["Title"]);
                        RFTbl.Calification = Utility.IsNullStr(row["Calification"]);
                        RFTbl.Important = Utility.IsNullStr(row["Important"]);
                        RFTbl.NewsSummary = Utility.IsNullStr(row["NewsSummary"]);
                        RFTbl.OthersBrandsDnvolved = Utility.IsNullStr(row["OthersBrandsDnvolved"]);
                        RFTbl.OthersPeoplesInvolved = Utility.ToStr(row["OthersPeoplesInvolved"]);
                        RFTbl.Link = Utility.IsNullStr(row["Link"]);
                        RFTbl.ImageAudioVideoName = Utility.IsNullStr(row["ImageAudioVideoName"]);
                        RFTbl.News = Utility.IsNullStr(row["News"]);
                        RFTbl.Company = Utility.IsNullStr(row["Company"]);
                        RFTbl.Save();
                        // The value returned by GetLastInsertValue is taken as the id of the
                        // record just saved. It links the other-people names to that record.
                        var nid = Convert.ToInt32(SPs.GetLastInsertValue().ExecuteScalar());
                        // The comma-separated names are passed with "," as the separator and 0 as
                        // the third argument, keyed to the new record id.
                        SPs.AddupdateOtherPeopleName(Utility.ToStr(row["OthersPeoplesInvolved"].ToString()), ",", 0, nid).Execute();
                    }
                    T.Complete();
                }
                catch (Exception ex)
                {
                    // The scope and the connection are disposed here before the method returns.
                    // The using blocks also dispose them on exit.
                    T.Dispose();
                    dbs.Dispose();
                    errMsg = "<h2>Upload Failed!!!</h2>Failed to save data to DB. " + ex.Message;
                    return false;
                }
            errMsg = "<h2>Data Uploaded Successfully</h2>All data from RF file successfully uploaded";
            return true;
        }
      
        /// <summary>
        /// The column order must match the CSV field order after the leading ID column. The column
        /// types decide which converter UploadRF applies to each field.
        /// </summary>
        private DataTable GetRFDataTable()
        {
            DataTable dt = new DataTable();

            dt.Columns.Add("ID", System.Type.GetType("System.Int32"));
            dt.Columns.Add("MediaCode", System.Type.GetType("System.Int32"));
            dt.Columns.Add("RFDate", System.Type.GetType("System.DateTime"));
            dt.Columns.Add("MediaDescription", System.Type.GetType("System.String"));
            dt.Columns.Add("SectionCode", System.Type.GetType("System.Int32"));
            dt.Columns.Add("SectionDescription", System.Type.GetType("System.String"));
            dt.Columns.Add("PageorHour", System.Type.GetType("System.String"));
            dt.Columns.Add("Duration", System.Type.GetType("System.String"));
            dt.Columns.Add("Advertiser", System.Type.GetType("System.String"));
            dt.Columns.Add("Title", System.Type.GetType("System.String"));
            dt.Columns.Add("Calification", System.Type.GetType("System.String"));
            dt.Columns.Add("Important", System.Type.GetType("System.String"));
            dt.Columns.Add("NewsSummary", System.Type.GetType("System.String"));
            dt.Columns.Add("OthersBrandsDnvolved", System.Type.GetType("System.String"));
            dt.Columns.Add("OthersPeoplesInvolved", System.Type.GetType("System.String"));
            dt.Columns.Add("Link", System.Type.GetType("System.String"));
            dt.Columns.Add("ImageAudioVideoName", System.Type.GetType("System.String"));
            dt.Columns.Add("News", System.Type.GetType("System.String"));
            dt.Columns.Add("Company", System.Type.GetType("System.String"));

            return dt;
        }
    }
}
