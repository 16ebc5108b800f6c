/*
 * Imports up to seven CSV traffic files in one click. Each chosen file is parsed into an in-memory
 * DataTable whose layout comes from GetRFDataTable. Its rows are then saved as traffic log records
 * inside one transaction per file. The first file to reach the database in a request wipes all
 * existing traffic first. The _trafficDeleted flag stops later files in the same click from wiping
 * what earlier files saved. Each file's outcome goes to its own colored info label, and then the
 * upload panel is swapped for the results.
 */
using System;
using System.Data;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data.SqlClient;
using Artem.Web.UI.Controls;
using Calletor;
using System.Transactions;
using SubSonic;
using LumenWorks.Framework.IO.Csv;

namespace CytaRen.Admin
{
    public class RF_Upload_Traffic : BasePage
    {
        #region UI Controls

        protected System.Web.UI.WebControls.Panel pnlUpload;
        protected System.Web.UI.WebControls.FileUpload flRF1;
        protected System.Web.UI.WebControls.FileUpload flRF2;
        protected System.Web.UI.WebControls.FileUpload flRF3;
        protected System.Web.UI.WebControls.FileUpload flRF4;
        protected System.Web.UI.WebControls.FileUpload flRF5;
        protected System.Web.UI.WebControls.FileUpload flRF6;
        protected System.Web.UI.WebControls.FileUpload flRF7;
        protected System.Web.UI.WebControls.ImageButton btnUpload;


        
        protected System.Web.UI.WebControls.Panel pnlInfo1;
        protected System.Web.UI.WebControls.Label lblInfo1;
        protected System.Web.UI.WebControls.Panel pnlInfo2;
        protected System.Web.UI.WebControls.Label lblInfo2;
        protected System.Web.UI.WebControls.Panel pnlInfo3;
        protected System.Web.UI.WebControls.Label lblInfo3;
        protected System.Web.UI.WebControls.Panel pnlInfo4;
        protected System.Web.UI.WebControls.Label lblInfo4;
        protected System.Web.UI.WebControls.Panel pnlInfo5;
        protected System.Web.UI.WebControls.Label lblInfo5;
        protected System.Web.UI.WebControls.Panel pnlInfo6;
        protected System.Web.UI.WebControls.Label lblInfo6;
        protected System.Web.UI.WebControls.Panel pnlInfo7;
        protected System.Web.UI.WebControls.Label lblInfo7;
        protected System.Web.UI.WebControls.GridView gv;

        #endregion

        /// <summary>
        /// Per page instance, so it starts false on every request. It turns true only after a file
        /// has been fully saved, and from then on later files in the same click append rather than
        /// delete.
        /// </summary>
        private bool _trafficDeleted = false;


        #region Events

        protected void Page_Load(object sender, EventArgs e)
        {

        }

        private void ManagePost()
        {

        }

        protected void btnUpload_Click(object sender, EventArgs e)
        {
            string message = string.Empty;
            string message1 = string.Empty;
            string message2 = string.Empty;
            string message3 = string.Empty;
            string message4 = string.Empty;
            string message5 = string.Empty;
            string message6 = string.Empty;

            #region Validation and process RF File
            
            // An empty FileName means no file was chosen in that slot. Slots are processed in
            // order 1 to 7, which decides which file performs the traffic wipe.
            if (flRF1.PostedFile.FileName.Length > 0)
            {
                // Blue marks success and red marks failure; the returned message is HTML and is
                // shown as-is.
                lblInfo1.ForeColor = UploadRF(flRF1, out message) ? System.Drawing.Color.Blue : System.Drawing.Color.Red;
                lblInfo1.Text = message;
            }
            else
                lblInfo1.Text = "No file selected to upload";
            if (flRF2.PostedFile.FileName.Length > 0)
            {
                lblInfo2.ForeColor = UploadRF(flRF2, out message1) ? System.Drawing.Color.Blue : System.Drawing.Color.Red;
                lblInfo2.Text = message1;
            }
            else
                lblInfo2.Text = "No file selected to upload";

            if (flRF3.PostedFile.FileName.Length > 0)
            {
                lblInfo3.ForeColor = UploadRF(flRF3, out message2) ? System.Drawing.Color.Blue : System.Drawing.Color.Red;
                lblInfo3.Text = message2;
            }
            else
                lblInfo3.Text = "No file selected to upload";
            if (flRF4.PostedFile.FileName.Length > 0)
            {
                lblInfo4.ForeColor = UploadRF(flRF4, out message3) ? System.Drawing.Color.Blue : System.Drawing.Color.Red;
                lblInfo4.Text = message3;
            }
            else
                lblInfo4.Text = "No file selected to upload";
            if (flRF5.PostedFile.FileName.Length > 0)
            {
                lblInfo5.ForeColor = UploadRF(flRF5, out message4) ? System.Drawing.Color.Blue : System.Drawing.Color.Red;
                lblInfo5.Text = message4;
            }
            else
                lblInfo5.Text = "No file selected to upload";

            if (flRF6.PostedFile.FileName.Length > 0)
            {
                lblInfo6.ForeColor = UploadRF(flRF6, out message5) ? System.Drawing.Color.Blue : System.Drawing.Color.Red;
                lblInfo6.Text = message5;
            }
            else
                lblInfo6.Text = "No file selected to upload";

            if (flRF7.PostedFile.FileName.Length > 0)
            {
                lblInfo7.ForeColor = UploadRF(flRF7, out message6) ? System.Drawing.Color.Blue : System.Drawing.Color.Red;
                lblInfo7.Text = message6;
            }
            else
                lblInfo7.Text = "No file selected to upload";
            
            // Shows all seven result panels together and hides the upload form, even for slots
            // that had no file.
            pnlInfo1.Visible = pnlInfo2.Visible = pnlInfo3.Visible = pnlInfo4.Visible = pnlInfo5.Visible = pnlInfo6.Visible = pnlInfo7.Visible = true;
            pnlUpload.Visible = false;

            #endregion


        }

        #endregion


        #region Private Methods

        /// <summary>
        /// Returns true and a success message when the file was parsed and saved. Otherwise it
        /// returns false with an HTML error message, and nothing from this file is committed.
        /// </summary>
        private bool UploadRF(FileUpload flRF, out string errMsg)
        {
            #region Validation and process RF File
            byte country = Common.AppUser.GetCountry();

            System.IO.StreamReader sr = new System.IO.StreamReader(flRF.PostedFile.InputStream);
            // hasHeaders is false, so the first line is treated as data. The field delimiter is
            // ',', the quote character is '?', the escape character is '\', the comment character
            // is '☺', and all values are trimmed.
            CsvReader csv = new CsvReader(new System.IO.StringReader(sr.ReadToEnd()), false, ',', '?', '\\', '☺', ValueTrimmingOptions.All);

            DataTable dt = GetRFDataTable();

            // The CSV must have one field fewer than the table, because the ID column is never
            // read from the file. That means 8 fields: MediaCode and seven days. A 9-field file is
            // rejected before any row is read.
            if (csv.FieldCount != dt.Columns.Count - 1)
            {
                errMsg = "<h2>Upload Failed!!!</h2>Not a valid RF file. Field length is different";
                return false;
            }

            // i is the 1-based record number and j is the table column being filled (CSV field
            // index plus 1). Both exist only to pinpoint a failure in the error message.
            int i = 0, j = 0;
            #region putting data to Datatable
            try
            {
                while (csv.ReadNextRecord())
                {
                    ++i;
                    DataRow row = dt.NewRow();

                    
                    #region Reading Physical Row Column

                    // CSV field k goes to table column k+1, skipping ID. For example, csv[0] goes
                    // to MediaCode and csv[1] goes to Monday.
                    for (int k = 0; k < dt.Columns.Count-1; k++)
                    {
                        j = k + 1;
                        
                            // The conversion helper is picked by the target column's type name.
                            // With the current table layout, only the String case (MediaCode) and
                            // the Int32 case (the days) are reached.
                            switch (dt.Columns[k + 1].DataType.Name)
                            {
                                case "DateTime":
                                    row[k + 1] = Common.Utility.IsNullDate(Common.Utility.GetDateFromNumber(csv[k].ToString()));
                                    break;
                                case "Int32":
                                    row[k + 1] = Common.Utility.IsNullInt(csv[k]);
                                    break;
                                case "String":
                                    row[k + 1] = Common.Utility.IsNullStr(csv[k]);
                                    break;
                                case "Boolean":
                                    row[k + 1] = Common.Utility.IsNullBool(csv[k]);
                                    break;
                                case "Decimal":
                                    row[k + 1] = Common.Utility.IsNullDec(csv[k]);
                                    break;
                                case "Double":
                                    row[k + 1] = Common.Utility.IsNullDec(csv[k]);
                                    break;
                            }
                        
                    }
                    



                    #endregion

                    dt.Rows.Add(row);
                }
            }
            catch (Exception ex)
            {
                // Any conversion or read error stops the file before the database is touched. For
                // example, a bad value in the third record's Tuesday field reports Row 3, Col 3.
                errMsg = "<h2>Upload Failed!!!</h2>Failed to shift data from CSV to DB. CSV Row: " + i + ", Col: " + j + "." + ex.Message;
                return false;
            }
            #endregion




            #region Putting datatable data to Database
            // The whole file is written under one transaction with a two-minute timeout; reaching
            // the timeout aborts the write.
            TransactionOptions _transactionOption = new TransactionOptions();
            _transactionOption.Timeout = new TimeSpan(0, 2, 0);
            _transactionOption.IsolationLevel = System.Transactions.IsolationLevel.ReadUncommitted;
            using (TransactionScope _transactionScope = new TransactionScope(TransactionScopeOption.Required, _transactionOption))
            {
                // The shared connection scope makes the SubSonic deletes and saves below use a
                // single connection, so they all enlist in the same transaction.
                using (SharedDbConnectionScope _sharedDBconnectionScope = new SharedDbConnectionScope(System.Configuration.ConfigurationManager.ConnectionStrings["DBCalletor"].ToString()))
                {
                    try
                    {
                        #region Place Planning details in database
                        try
                        {
                            // The wipe runs inside the same transaction as the inserts. If a later
                            // save fails and Complete is never reached, the deleted traffic is
                            // rolled back along with them.
                            if (!_trafficDeleted)
                                Calletor.RfController.DeleteAllTraffic();
                        }
                        catch
                        {
                            // The scopes are disposed before returning; the enclosing using blocks
                            // dispose them again on the way out.
                            _transactionScope.Dispose();
                            _sharedDBconnectionScope.Dispose();
                            errMsg = "<h2>Upload Failed!!!</h2>Failed to Delete previous Planning records of same date.";
                            return false;
                        }

                        // One TblTrafficLog record per parsed row. The integer day values are
                        // stored through ToString(), and both timestamps use the current server
                        // time.
                        foreach (DataRow row in dt.Rows)
                        {
                            TblTrafficLog _objPlanning = new TblTrafficLog();
                                    _objPlanning.MediaCode = row["MediaCode"].ToString();
                                    _objPlanning.Monday = row["Monday"].ToString();
                                    _objPlanning.Tuesday = row["Tuesday"].ToString();
                                    _objPlanning.Wednesday = row["Wednesday"].ToString();
                                    _objPlanning.Thursday = row["Thursday"].ToString();
                                    _objPlanning.Friday = row["Friday"].ToString();
                                    _objPlanning.Saturday = row["Saturday"].ToString();
                                    _objPlanning.Sunday = row["Sunday"].ToString();
                                    _objPlanning.DateAdded = DateTime.Now;
                                    _objPlanning.DateModified = DateTime.Now;
                                    _objPlanning.Save();
                        }
                        #endregion

                        // Marks the transaction for commit; the commit itself happens when the
                        // scope is disposed at the end of the using block.
                        _transactionScope.Complete();
                    }
                    catch (Exception ex)
                    {
                        _transactionScope.Dispose();
                        _sharedDBconnectionScope.Dispose();

                        errMsg = "<h2>System fails to upload data process</h2>No data uploaded, Please try again.<br>" + ex.Message;
                        return false;
                    }
                }
            }
            #endregion

            // Set only after a full success. If this file failed, the next file in the same click
            // still performs the wipe.
            _trafficDeleted = true;
            errMsg = "<h2>Data Uploaded Successfully</h2>All data from RF file successfully uploaded";
            return true;
            #endregion
        }

        /// <summary>
        /// Defines the expected RF layout: an Int32 ID that is never filled from the CSV, then
        /// MediaCode as a string and seven Int32 day columns from Monday to Sunday. Column order
        /// here decides which CSV field lands where.
        /// </summary>
        private DataTable GetRFDataTable()
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("ID", Type.GetType("System.Int32"));
            dt.Columns.Add("MediaCode", Type.GetType("System.String"));
            dt.Columns.Add("Monday", Type.GetType("System.Int32"));
            dt.Columns.Add("Tuesday", Type.GetType("System.Int32"));
            dt.Columns.Add("Wednesday", Type.GetType("System.Int32"));
            dt.Columns.Add("Thursday", Type.GetType("System.Int32"));
            dt.Columns.Add("Friday", Type.GetType("System.Int32"));
            dt.Columns.Add("Saturday", Type.GetType("System.Int32"));
            dt.Columns.Add("Sunday", Type.GetType("System.Int32"));

            return dt;
        }

        #endregion

    }

}
