/*
 * Imports commercial RF data from up to seven uploaded CSV files for the current user's country.
 * Each file is parsed into a typed DataTable whose layout GetRFDataTable fixes. Then, inside one
 * transaction per file, DeleteAllNewCommercialByDate is called for the first row's date. Every row
 * then becomes advertiser, sector, sub-sector, category, brand and product records plus a
 * NewCommercialLog entry. A failing file only turns its own label red and does not undo the other
 * files.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;
using System.Configuration;
using System.IO;
using CytaRen.Common;
using Calletor;
using LumenWorks.Framework.IO.Csv;
using SubSonic;
using System.Data.SqlClient;
using System.Transactions;

namespace CytaRen.Admin
{
    public partial class RF_Upload_newcommercial : Calletor.BasePage
    {
        protected void Page_Load(object sender, EventArgs e)
        {
        }

        private void ManagePost()
        {

        }

        /// <summary>
        /// Each of the seven upload and label pairs is handled on its own, in order 1 to 7; an
        /// empty file name gives "No file selected to upload" without changing the label color.
        /// </summary>
        protected void btnUpload_Click(object sender, EventArgs e)
        {
            string errMsg1 = "", errMsg2 = "", errMsg3 = "", errMsg4 = "", errMsg5 = "", errMsg6 = "", errMsg7 = "";

            if (flRF1.PostedFile.FileName.Length > 0)
            {
                // Each UploadRF call runs its own transaction, so files already imported stay
                // committed even if a later one fails.
                lblInfo1.ForeColor = (UploadRF(flRF1, out errMsg1)) ? System.Drawing.Color.Blue : System.Drawing.Color.Red;
                lblInfo1.Text = errMsg1;
            }
            else
                lblInfo1.Text = "No file selected to upload";

            if (flRF2.PostedFile.FileName.Length > 0)
            {
                lblInfo2.ForeColor = (UploadRF(flRF2, out errMsg2)) ? System.Drawing.Color.Blue : System.Drawing.Color.Red;
                lblInfo2.Text = errMsg2;
            }
            else
                lblInfo2.Text = "No file selected to upload";

            if (flRF3.PostedFile.FileName.Length > 0)
            {
                lblInfo3.ForeColor = (UploadRF(flRF3, out errMsg3)) ? System.Drawing.Color.Blue : System.Drawing.Color.Red;
                lblInfo3.Text = errMsg3;
            }
            else
                lblInfo3.Text = "No file selected to upload";

            if (flRF4.PostedFile.FileName.Length > 0)
            {
                lblInfo4.ForeColor = (UploadRF(flRF4, out errMsg4)) ? System.Drawing.Color.Blue : System.Drawing.Color.Red;
                lblInfo4.Text = errMsg4;
            }
            else
                lblInfo4.Text = "No file selected to upload";

            if (flRF5.PostedFile.FileName.Length > 0)
            {
                lblInfo5.ForeColor = (UploadRF(flRF5, out errMsg5)) ? System.Drawing.Color.Blue : System.Drawing.Color.Red;
                lblInfo5.Text = errMsg5;
            }
            else
                lblInfo5.Text = "No file selected to upload";

            if (flRF6.PostedFile.FileName.Length > 0)
            {
                lblInfo6.ForeColor = (UploadRF(flRF6, out errMsg6)) ? System.Drawing.Color.Blue : System.Drawing.Color.Red;
                lblInfo6.Text = errMsg6;
            }
            else
                lblInfo6.Text = "No file selected to upload";

            if (flRF7.PostedFile.FileName.Length > 0)
            {
                lblInfo7.ForeColor = (UploadRF(flRF7, out errMsg7)) ? System.Drawing.Color.Blue : System.Drawing.Color.Red;
                lblInfo7.Text = errMsg7;
            }
            else
                lblInfo7.Text = "No file selected to upload";

            // Every result panel is shown and the upload panel hidden, whichever files were chosen
            // or succeeded.
            pnlInfo1.Visible =
            pnlInfo2.Visible =
            pnlInfo3.Visible =
            pnlInfo4.Visible =
            pnlInfo5.Visible =
            pnlInfo6.Visible = 
            pnlInfo7.Visible = true;

            pnlUpload.Visible = false;
        }

        /// <summary>
        /// Returns true only when every row of the file was parsed and saved and the transaction
        /// committed; errMsg always holds an HTML message, which the label renders as markup.
        /// </summary>
        private bool UploadRF(FileUpload flRF, out string errMsg)
        {
            // The country is read once and used both for the delete and for every log row.
            byte countryId = Common.AppUser.GetCountry();
            StreamReader sr = new StreamReader(flRF.PostedFile.InputStream);
            // The whole upload is read into memory first; the reader expects no header row, splits
            // on commas, uses double quotes with a backslash escape, treats lines starting with ☺
            // as comments and trims all values.
            CsvReader csv = new CsvReader(new StringReader(sr.ReadToEnd()), false, ',', '"', '\\', '☺', ValueTrimmingOptions.All);

            DataTable dtRF = GetRFDataTable();

            // Column 0, ID, is never filled from the file, so a valid file has exactly 35 fields,
            // one per remaining column; 34 or 36 fields rejects the file before any parsing.
            if (csv.FieldCount != (dtRF.Columns.Count - 1))
            {
                errMsg = "<h2>Upload Failed!!!</h2>Not a valid RF file. Field length is different";
                return false;
            }

            // Position counters for the failure message; they hold the record and field being
            // converted when an exception escapes.
            int rowIndex = 0, colIndex = 0;

            try
            {
                while (csv.ReadNextRecord())
                {
                    rowIndex++;
                    DataRow dr = dtRF.NewRow();
                    for (int i = 0; i < dtRF.Columns.Count - 1; i++)
                    {
                        // colIndex is 1-based, so a bad TimeStart value (field i = 2) in the
                        // fourth record is reported as Row: 4, Col: 3.
                        colIndex = i + 1;
                        // The converter is chosen by the target column's type name, and field i
                        // always lands in column i + 1; date fields go through GetDateFromNumber
                        // first.
                        switch (dtRF.Columns[i + 1].DataType.Name)
                        {
                            case "DateTime":
                                dr[i + 1] = Utility.IsNullDate(Utility.GetDateFromNumber(csv[i].ToString()));
                                break;
                            case "Int32":
                                dr[i + 1] = Utility.IsNullInt(csv[i]);
                                break;
                            case "String":
                                dr[i + 1] = Utility.IsNullStr(csv[i]);
                                break;
                            case "Boolean":
                                dr[i + 1] = Utility.IsNullBool(csv[i]);
                                break;
                            case "Decimal":
                            case "Double":
                                dr[i + 1] = Utility.IsNullDec(csv[i]);
                                break;
                        }
                    }
                    dtRF.Rows.Add(dr);
                }
            }
            catch (Exception ex)
            {
                // A conversion error rejects the whole file before the transaction starts, so
                // nothing is written.
                errMsg = "<h2>Upload Failed!!!</h2>Failed to shift data from CSV to DB. CSV Row: " + rowIndex + ", Col: " + colIndex + "." + ex.Message;
                return false;
            }

            // The scope allows two minutes and uses ReadUncommitted isolation for all work inside
            // it.
            TransactionOptions tos = new TransactionOptions();
            tos.Timeout = new TimeSpan(0, 2, 0);
            tos.IsolationLevel = System.Transactions.IsolationLevel.ReadUncommitted;

            // Replaced by the first row's RFDate before the first database call uses it.
            DateTime dt = DateTime.Now.AddYears(50);
            // Required makes the work below one ambient transaction, which only Complete commits.
            using (TransactionScope ts = new TransactionScope(TransactionScopeOption.Required, tos))
            using (SharedDbConnectionScope sdcs = new SharedDbConnectionScope(
               ConfigurationManager.ConnectionStrings["DBCalletor"].ToString()))
            {
                try
                {
                    try
                    {
                        // Only the first row's date is passed to DeleteAllNewCommercialByDate,
                        // with the country; if the table has no rows, Rows[0] throws and the file
                        // fails here with the delete message.
                        dt = Convert.ToDateTime(dtRF.Rows[0]["RFDate"]);
                        RfController.DeleteAllNewCommercialByDate(dt, countryId);
                    }
                    catch (Exception ex)
                    {
                        // Ends the transaction uncommitted and releases the shared connection
                        // before the early return.
                        ts.Dispose();
                        sdcs.Dispose();
                        errMsg = "<h2>Upload Failed!!!</h2>Failed to Delete previous Commercial records of same date.<Br>" + ex.Message;
                        return false;
                    }

                    // Each row sets dt from its own RFDate below, while the delete above used only
                    // the first row's date.
                    foreach (DataRow dr in dtRF.Rows)
                    {
                        // get media type
                        dt = Utility.IsNullDate(dr["RFDate"], DateTime.MinValue);
                        Int32 mediaCode = Utility.IsNullInt(dr["MediaCode"]);
                        // The media type code returned for the row's MediaCode picks the short
                        // code stored on each lookup record: TV, RD, TVCR, PR, OD or NS; a code
                        // outside these six leaves it empty.
                        int tmpMediaTypeCode = App.GetMediaTypeCode(mediaCode);
                        string tmpMediaType = "";

                        switch (tmpMediaTypeCode)
                        {
                            case (int)Enums.MediaType.TV:
                                tmpMediaType = "TV";
                                break;
                            case (int)Enums.MediaType.RADIO:
                                tmpMediaType = "RD";
                                break;
                            case (int)Enums.MediaType.CABLE:
                                tmpMediaType = "TVCR";
                                break;
                            case (int)Enums.MediaType.PRESS:
                                tmpMediaType = "PR";
                                break;
                            case (int)Enums.MediaType.OUTDOOR:
                                tmpMediaType = "OD";
                                break;
                            case (int)Enums.MediaType.NEWS:
                                tmpMediaType = "NS";
                                break;
                        }

                        // begin saving
                        Advertiser objAdv = new Advertiser();
                        objAdv.MediaType = tmpMediaType;
                        objAdv.AdvertiserCode = Utility.IsNullInt(dr["AdvertiserCode"]);
                        objAdv.AdvertiserName = Utility.IsNullStr(dr["AdvertiserName"], "");
                        Sector objSec = new Sector();
                        objSec.MediaType = tmpMediaType;
                        objSec.SectorCode = Utility.IsNullInt(dr["SectorCode"]);
                        objSec.SectorName = Utility.IsNullStr(dr["SectorName"], "");
                        SubSector objSubSec = new SubSector();
                        objSubSec.MediaType = tmpMediaType;
                        objSubSec.SubSectorCode = Utility.IsNullInt(dr["SubSectorCode"]);
                        objSubSec.SubSectorName = Utility.IsNullStr(dr["SubSectorName"], "");
                        objSubSec.SectorID = objSec.SectorID;
                        Category objCat = new Category();
                        objCat.MediaType = tmpMediaType;
                        objCat.CategoryCode = Utility.IsNullInt(dr["CategoryCode"]);
                        objCat.CategoryName = Utility.IsNullStr(dr["CategoryName"], "");
                        objCat.SubSectorID = objSubSec.SubSectorID;
                        Brand objBrd = new Brand();
                        objBrd.MediaType = tmpMediaType;
                        objBrd.BrandCode = Utility.IsNullInt(dr["BrandCode"]);
                        objBrd.BrandName = Utility.IsNullStr(dr["BrandName"], "");
                        Agency objAgn = new Agency();
                        
                        // updating additional information
                        switch (tmpMediaTypeCode)
                        {
                            // Sets the one flag for this media type on all six objects; with an
                            // unmatched code no flag is set.
                            case (int)Enums.MediaType.TV:
                                objAdv.Tv = objAgn.Tv = objSec.Tv = objSubSec.Tv = objCat.Tv = objBrd.Tv = true;
                                break;
                            case (int)Enums.MediaType.RADIO:
                                objAdv.Rd = objAgn.Rd = objSec.Rd = objSubSec.Rd = objCat.Rd = objBrd.Rd = true;
                                break;
                            case (int)Enums.MediaType.CABLE:
                                objAdv.Cb = objAgn.Cb = objSec.Cb = objSubSec.Cb = objCat.Cb = objBrd.Cb = true;
                                break;
                            case (int)Enums.MediaType.PRESS:
                                objAdv.Pr = objAgn.Pr = objSec.Pr = objSubSec.Pr = objCat.Pr = objBrd.Pr = true;
                                break;
                            case (int)Enums.MediaType.OUTDOOR:
                                objAdv.Od = objAgn.Od = objSec.Od = objSubSec.Od = objCat.Od = objBrd.Od = true;
                                break;
                            case (int)Enums.MediaType.NEWS:
                                objAdv.Ns = objAgn.Ns = objSec.Ns = objSubSec.Ns = objCat.Ns = objBrd.Ns = true;
                                break;
                        }

                        // The AddOrUpdate calls take the objects by ref and their IDs are read
                        // afterwards, so order matters: the sector is saved before its ID goes
                        // into the sub-sector, and the sub-sector before its ID goes into the
                        // category.
                        RfController.AddOrUpdateAdvertiser(ref objAdv);
                        RfController.AddOrUpdateSector(ref objSec);

                        objSubSec.SectorID = objSec.SectorID;
                        RfController.AddOrUpdateSubSector(ref objSubSec);

                        objCat.SubSectorID = objSubSec.SubSectorID;
                        RfController.AddOrUpdateCategory(ref objCat);
                        RfController.AddOrUpdateBrand(ref objBrd);

                        // aft all common attributes are set, set product
                        Product objPrd = new Product();
                        objPrd.MediaType = tmpMediaType;
                        objPrd.ProductCode = Utility.IsNullInt(dr["ProductCode"]);
                        objPrd.ProductName = Utility.IsNullStr(dr["ProductName"], "");
                        // BrandID is read after AddOrUpdateBrand above, so the product links to
                        // the saved brand.
                        objPrd.BrandID = objBrd.BrandID;

                        // The product save also receives the numeric media type code and the row's
                        // date.
                        RfController.AddOrUpdateProduct(ref objPrd, tmpMediaTypeCode, dt);

                        // The log row joins the IDs produced by the saves above with the row's
                        // country, media code, date and times.
                        NewCommercialLog objNc = new NewCommercialLog();
                        objNc.CountryID = countryId;
                        objNc.MediaCode = Utility.IsNullInt(dr["MediaCode"]);
                        objNc.RFDate = dt;
                        // TimeStart and TimeEnd go through Convert.ToInt32, unlike the other
                        // numeric fields, so a value it cannot convert throws into the outer catch
                        // and fails the whole file.
                        objNc.TimeStart = Convert.ToInt32(dr["TimeStart"]);
                        objNc.TimeEnd = Convert.ToInt32(dr["TimeEnd"]);
                        objNc.VideoAudioImage = Utility.IsNullStr(dr["VideoAudioImage"], "");
                        // MediaType on the log comes from the file's own MediaType column, not
                        // from the short code worked out above.
                        objNc.MediaType = Utility.ToStr(dr["MediaType"]);
                        objNc.ProductID = objPrd.ProductID;
                        objNc.CategoryID = objCat.CategoryID;
                        objNc.SectorID = objSec.SectorID;
                        objNc.SubSectorID = objSubSec.SubSectorID;
                        objNc.BrandID = objBrd.BrandID;
                        objNc.AdvertiserID = objAdv.AdvertiserID;
                        objNc.DateAdded = DateTime.Now;
                        objNc.DateModified = DateTime.Now;
                        objNc.Save();
                    }
                    // Complete marks the transaction for commit, and the Dispose that follows
                    // commits it while the shared connection is still open.
                    ts.Complete();
                    ts.Dispose();
                }
                catch (Exception ex)
                {
                    // Disposing the scope without Complete rolls back every row saved so far.
                    ts.Dispose();
                    sdcs.Dispose();

                    errMsg = "<h2>System fails to upload data process</h2>No data uploaded, Please try again. <br> " + ex.Message;
                    return false;
                }

                // at the end of transaction
                errMsg = "<h2>Data Uploaded Successfully</h2>All data from RF file successfully uploaded";
                // Reached only after every row was saved and the transaction was completed.
                return true;
            }
        }

        /// <summary>
        /// Defines the 36 typed columns: ID, then the CSV fields in file order. The types drive the
        /// parsing switch in UploadRF, and the names are read back when rows are saved.
        /// </summary>
        private DataTable GetRFDataTable()
        {
            DataTable dtRF = new DataTable();

            // ID is the only column not filled from the CSV, which is why UploadRF compares the
            // field count with Columns.Count - 1.
            dtRF.Columns.Add("ID", Type.GetType("System.Int32"));
            dtRF.Columns.Add("MediaCode", Type.GetType("System.Int32"));
            dtRF.Columns.Add("RFDate", Type.GetType("System.DateTime"));
            dtRF.Columns.Add("TimeStart", Type.GetType("System.Int32"));
            dtRF.Columns.Add("TimeEnd", Type.GetType("System.Int32"));
            // The ConstantN fields must also convert to their column types, so changing a type
            // here changes which files are accepted.
            dtRF.Columns.Add("Constant1", Type.GetType("System.String"));
            dtRF.Columns.Add("Constant2", Type.GetType("System.Int32"));
            dtRF.Columns.Add("MediaName", Type.GetType("System.String"));
            dtRF.Columns.Add("Constant3", Type.GetType("System.String"));
            dtRF.Columns.Add("Constant4", Type.GetType("System.Int32"));
            dtRF.Columns.Add("Constant5", Type.GetType("System.Int32"));
            dtRF.Columns.Add("Constant6", Type.GetType("System.Int32"));
            dtRF.Columns.Add("Constant7", Type.GetType("System.Int32"));
            dtRF.Columns.Add("Constant8", Type.GetType("System.Int32"));
            dtRF.Columns.Add("Constant9", Type.GetType("System.Int32"));
            dtRF.Columns.Add("MediaType", Type.GetType("System.String"));
            dtRF.Columns.Add("Constant10", Type.GetType("System.Int32"));
            dtRF.Columns.Add("Constant11", Type.GetType("System.String"));
            dtRF.Columns.Add("ProductCode", Type.GetType("System.Int32"));
            dtRF.Columns.Add("ProductName", Type.GetType("System.String"));
            dtRF.Columns.Add("Constant12", Type.GetType("System.Int32"));
            dtRF.Columns.Add("Constant13", Type.GetType("System.Int32"));
            dtRF.Columns.Add("CategoryCode", Type.GetType("System.Int32"));
            dtRF.Columns.Add("CategoryName", Type.GetType("System.String"));
            dtRF.Columns.Add("SubSectorCode", Type.GetType("System.Int32"));
            dtRF.Columns.Add("SubSectorName", Type.GetType("System.String"));
            dtRF.Columns.Add("SectorCode", Type.GetType("System.Int32"));
            dtRF.Columns.Add("SectorName", Type.GetType("System.String"));
            dtRF.Columns.Add("Constant14", Type.GetType("System.String"));
            dtRF.Columns.Add("BrandCode", Type.GetType("System.Int32"));
            dtRF.Columns.Add("BrandName", Type.GetType("System.String"));
            dtRF.Columns.Add("AdvertiserCode", Type.GetType("System.Int32"));
            dtRF.Columns.Add("AdvertiserName", Type.GetType("System.String"));
            dtRF.Columns.Add("Constant15", Type.GetType("System.Int32"));
            dtRF.Columns.Add("Constant16", Type.GetType("System.Int32"));
            dtRF.Columns.Add("VideoAudioImage", Type.GetType("System.String"));

            return dtRF;
        }
    }
}
