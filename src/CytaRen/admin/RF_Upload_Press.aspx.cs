/*
 * Imports press advertising records from CSV files posted through seven upload slots on an admin
 * page. The button handler passes each filled slot to UploadRF and shows its HTML result in that
 * slot's label. UploadRF parses the file into a typed table laid out by GetRFDataTable. Then,
 * inside one transaction over one shared connection, it deletes existing press records for the
 * first row's date and the user's country and saves every row. For each row it upserts the
 * advertiser, agency, sector hierarchy, brand, product, version, press body and color, whose
 * filled-in IDs feed the final PressLog record.
 */
using System;
using System.Web.UI.WebControls;
using Calletor;
using System.Data;
using System.Configuration;
using System.Transactions;
using CytaRen.Common;
using SubSonic;
using System.IO;
using LumenWorks.Framework.IO.Csv;

namespace CytaRen.Admin
{
    public partial class RF_Upload_Press :Calletor.BasePage
    {
        protected void Page_Load(object sender, EventArgs e)
        {

        }

        private void ManagePost()
        {
            
        }

        /// <summary>
        /// Slots are processed in order from 1 to 7, each with its own out message and label. A
        /// file for which UploadRF returns false does not stop later slots, and an empty slot gets
        /// a notice without calling UploadRF.
        /// </summary>
        protected void btnUpload_Click(object sender, EventArgs e)
        {
            string strErr = "";
            string strErr1 = "";
            string strErr2 = "";
            string strErr3 = "";
            string strErr4 = "";
            string strErr5 = "";
            string strErr6 = "";
            
            // An empty posted file name is treated as no file chosen for the slot; the label then
            // keeps its current color and only the notice text changes.
            if (flRF1.PostedFile.FileName.Length > 0)
            {
                // The label turns blue when UploadRF returns true and red when it returns false;
                // the text set next is UploadRF's HTML message, which a Label renders as markup,
                // so the h2 headings show as headings.
                lblInfo1.ForeColor = (UploadRF(flRF1, out strErr) == true ? System.Drawing.Color.Blue : System.Drawing.Color.Red);
                lblInfo1.Text = strErr;
            }
            else
            {
                lblInfo1.Text = "No file selected to upload";
            }
            if (flRF2.PostedFile.FileName.Length > 0)
            {
                lblInfo2.ForeColor = (UploadRF(flRF2, out strErr1) == true ? System.Drawing.Color.Blue : System.Drawing.Color.Red);
                lblInfo2.Text = strErr1;
            }
            else
            {
                lblInfo2.Text = "No file selected to upload";
            }
            if (flRF3.PostedFile.FileName.Length > 0)
            {
                lblInfo3.ForeColor = (UploadRF(flRF3, out strErr2) == true ? System.Drawing.Color.Blue : System.Drawing.Color.Red);
                lblInfo3.Text = strErr2;
            }
            else
            {
                lblInfo3.Text = "No file selected to upload";
            }
            if (flRF4.PostedFile.FileName.Length > 0)
            {
                lblInfo4.ForeColor = (UploadRF(flRF4, out strErr3) == true ? System.Drawing.Color.Blue : System.Drawing.Color.Red);
                lblInfo4.Text = strErr3;
            }
            else
            {
                lblInfo4.Text = "No file selected to upload";
            }
            if (flRF5.PostedFile.FileName.Length > 0)
            {
                lblInfo5.ForeColor = (UploadRF(flRF5, out strErr4) == true ? System.Drawing.Color.Blue : System.Drawing.Color.Red);
                lblInfo5.Text = strErr4;
            }
            else
            {
                lblInfo5.Text = "No file selected to upload";
            }
            if (flRF6.PostedFile.FileName.Length > 0)
            {
                lblInfo6.ForeColor = (UploadRF(flRF6, out strErr5) == true ? System.Drawing.Color.Blue : System.Drawing.Color.Red);
                lblInfo6.Text = strErr5;
            }
            else
            {
                lblInfo6.Text = "No file selected to upload";
            }
            if (flRF7.PostedFile.FileName.Length > 0)
            {
                lblInfo7.ForeColor = (UploadRF(flRF7, out strErr6) == true ? System.Drawing.Color.Blue : System.Drawing.Color.Red);
                lblInfo7.Text = strErr6;
            }
            else
            {
                lblInfo7.Text = "No file selected to upload";
            }
            // All seven result panels are shown, including those for empty slots, and the upload
            // form is hidden, so this response shows results only.
            pnlInfo1.Visible = pnlInfo2.Visible = pnlInfo3.Visible = pnlInfo4.Visible = pnlInfo5.Visible = pnlInfo6.Visible = pnlInfo7.Visible = true;
            pnlUpload.Visible = false;
        }
        /// <summary>
        /// Returns true only after every row is saved and the transaction completes. Each false
        /// return puts an HTML message in errMsg naming the stage that failed: column count, CSV
        /// conversion, deleting previous records, or saving.
        /// </summary>
        private bool UploadRF(FileUpload flRF, out string errMsg)
        {
            #region RF Upload From CSV

            // The country is read once per file and used both to scope the delete of earlier
            // records and as the CountryID of each saved log row.
            byte cntry = AppUser.GetCountry();
            StreamReader sr1 = new StreamReader(flRF.PostedFile.InputStream);
            // The whole file is read into a string first. The false argument makes the first line
            // data rather than headers; fields split on commas, may be quoted in double quotes,
            // use a backslash escape, and are all trimmed.
            CsvReader csv = new CsvReader(new StringReader(sr1.ReadToEnd()), false, ',', '"', '\\', '☺', ValueTrimmingOptions.All);

            DataTable dt = GetRFDataTable();
            
            // GetRFDataTable defines 36 columns, and column 0, ID, is never filled from the file,
            // so each record must have exactly 35 fields; any other count rejects the file before
            // any row is read.
            if (csv.FieldCount != dt.Columns.Count - 1)
            {
                errMsg = "<h2>Upload Failed!!!</h2>Not a valid RF file. Field length is different";
                return false;
            }
            #region Shift CSV to Datatable
            // i is the 1-based record number and j the 1-based field number being converted, and
            // both are reported if conversion fails. For example, a bad value in the fourth field
            // of the second record gives Row: 2, Col: 4, since j is k + 1 and k is the 0-based
            // field index.
            int i = 0, j = 0;
            try
            {
                while (csv.ReadNextRecord())
                {
                    i++;
                    DataRow dr = dt.NewRow();
                    // CSV field k goes into table column k + 1, shifting every field past the ID
                    // column; the loop runs once per CSV field, 35 times.
                    for (int k = 0; k < dt.Columns.Count - 1; k++)
                    {
                        j = k + 1;
                        // The converter is chosen by the target column's type name. Every column
                        // in GetRFDataTable is Int32, DateTime, String, Decimal or Double, so each
                        // field hits a case; Double columns use the same IsNullDec helper as
                        // Decimal ones.
                        switch (dt.Columns[k + 1].DataType.Name)
                        {
                            case "DateTime":
                                dr[k + 1] = Utility.IsNullDate((object)Utility.GetDateFromNumber(csv[k].ToString()));
                                break;
                            case "Int32":
                                dr[k + 1] = Utility.IsNullInt(csv[k]);
                                break;
                            case "String":
                                dr[k + 1] = Utility.IsNullStr((object)csv[k]);
                                break;
                            case "Boolean":
                                dr[k + 1] = Utility.IsNullBool((object)csv[k]);
                                break;
                            case "Decimal":
                                dr[k + 1] = Utility.IsNullDec(csv[k]);
                                break;
                            case "Double":
                                dr[k + 1] = Utility.IsNullDec(csv[k]);
                                break;
                        }
                    }
                    dt.Rows.Add(dr);
                }
            }
            catch(Exception ex)
            {
                // Any conversion error abandons the whole file before the database is touched, so
                // one bad cell means no row of that file is saved.
                errMsg = "<h2>Upload Failed!!!</h2>Failed to shift data from CSV to DB. CSV Row: " + i + ", Col: " + j + "." + ex.Message;
                return false;
            }
            #endregion
            TransactionOptions options = new TransactionOptions();
            // The transaction gets a two-minute timeout and read-uncommitted isolation. These
            // options are passed to a scope created with Required.
            options.Timeout = new TimeSpan(0, 2, 0);
            options.IsolationLevel = System.Transactions.IsolationLevel.ReadUncommitted;

            // This starting value is replaced by the first row's RFDate before any database call
            // reads dtHour.
            DateTime dtHour = DateTime.Now.AddYears(50);
            // Work done in this scope is kept only if ts.Complete is reached after the loop; each
            // early return below leaves the scope without it.
            using (TransactionScope ts = new TransactionScope(TransactionScopeOption.Required, options))
            {
                // Every call inside this scope shares one connection from the DBCalletor connection
                // string.
                using (SharedDbConnectionScope scope = new SharedDbConnectionScope(ConfigurationManager.ConnectionStrings["DBCalletor"].ToString()))
                {
                    try
                    {
                        try
                        {
                            // Only the first row's date chooses which earlier records are deleted
                            // for this country; later rows with a different date are inserted
                            // without a delete of their own. If reading that date or the delete
                            // fails, the upload stops here with its own message.
                            dtHour = Convert.ToDateTime(dt.Rows[0]["RFDate"]);
                            RfController.DeleteAllPressByDate(dtHour,cntry);
                        }
                        catch
                        {                            
                            ts.Dispose();
                            scope.Dispose();
                            errMsg = "<h2>Upload Failed!!!</h2>Failed to Delete previous Commercial records of same date.";
                            return false;
                        }
                        foreach (DataRow dr in dt.Rows)
                        { 
                            // From here dtHour is the row's own date, or DateTime.MinValue when
                            // RFDate is null; it then dates the product, the version, the press
                            // file name and the log row.
                            dtHour = Utility.IsNullDate(dr["RFDate"], System.DateTime.MinValue);

                            int mediaCode = Utility.IsNullInt(dr["MediaCode"]);
                            
                            // Looks up the media type in the cached Medium table; a MediaCode with
                            // no entry there gives 0, which matches no case below, so
                            // mediaTypeName stays empty and no media flag is set.
                            int mediaType = App.GetMediaTypeCode(mediaCode);
                            string mediaTypeName = "";
                            // Types 1, 3 and 5 share the TVCR label and are told apart only by the
                            // flag set in the second switch; for example, type 3 gives TVCR and
                            // sets Rd on all six entities.
                            switch (mediaType)
                            {
                                case 1://TV
                                case 3://Radio
                                case 5://Cable
                                    mediaTypeName = "TVCR";
                                    break;
                                case 6://Press
                                    mediaTypeName = "PR";
                                    break;
                                case 7://OutDoor
                                    mediaTypeName = "OD";
                                    break;
                                case 8:
                                    mediaTypeName = "NS";
                                    break;
                            }
                            #region Save Product
                            // Each entity is filled from the row's code and name columns, with the
                            // empty string as the fallback name passed to IsNullStr.
                            Calletor.Advertiser advertiser = new Calletor.Advertiser();
                            advertiser.MediaType = mediaTypeName;
                            advertiser.AdvertiserCode = Utility.IsNullInt(dr["AdvertiserCode"]);
                            advertiser.AdvertiserName = Utility.IsNullStr(dr["AdvertiserName"], "");

                            Calletor.Agency agency = new Calletor.Agency();
                            agency.MediaType = mediaTypeName;
                            agency.AgencyCode = Utility.IsNullInt(dr["AgencyCode"]);
                            agency.AgencyName = Utility.IsNullStr(dr["AgencyName"], "");

                            Calletor.Sector sector = new Calletor.Sector();
                            sector.MediaType = mediaTypeName;
                            sector.SectorCode = Utility.IsNullInt(dr["SectorCode"]);
                            sector.SectorName = Utility.IsNullStr(dr["SectorName"], "");

                            Calletor.SubSector subSector = new Calletor.SubSector();
                            subSector.MediaType = mediaTypeName;
                            subSector.SubSectorCode = Utility.IsNullInt(dr["SubSectorCode"]);
                            subSector.SubSectorName = Utility.IsNullStr(dr["SubSectorName"], "");
                            subSector.SectorID = sector.SectorID;

                            Calletor.Category category = new Calletor.Category();
                            category.MediaType = mediaTypeName;
                            category.CategoryCode = Utility.IsNullInt(dr["CategoryCode"]);
                            category.CategoryName = Utility.IsNullStr(dr["CategoryName"], "");
                            category.SubSectorID = subSector.SubSectorID;

                            Calletor.Brand brand = new Calletor.Brand();
                            brand.MediaType = mediaTypeName;
                            brand.BrandCode = Utility.IsNullInt(dr["BrandCode"]);
                            brand.BrandName = Utility.IsNullStr(dr["BrandName"], "");

                            // One flag is set per matched type, and the same flag is set on all
                            // six entities; types outside 1, 3, 5, 6, 7 and 8 set none.
                            switch (mediaType)
                            {
                                case 1://TV
                                    advertiser.Tv = true;
                                    agency.Tv = true;
                                    sector.Tv = true;
                                    subSector.Tv = true;
                                    category.Tv = true;
                                    brand.Tv = true;
                                    break;
                                case 3://Radio
                                    advertiser.Rd = true;
                                    agency.Rd = true;
                                    sector.Rd = true;
                                    subSector.Rd = true;
                                    category.Rd = true;
                                    brand.Rd = true;
                                    break;
                                case 5://Cable
                                    advertiser.Cb = true;
                                    agency.Cb = true;
                                    sector.Cb = true;
                                    subSector.Cb = true;
                                    category.Cb = true;
                                    brand.Cb = true;
                                    break;
                                case 6://Press
                                    advertiser.Pr = true;
                                    agency.Pr = true;
                                    sector.Pr = true;
                                    subSector.Pr = true;
                                    category.Pr = true;
                                    brand.Pr = true;
                                    break;
                                case 7://OutDoor
                                    advertiser.Od = true;
                                    agency.Od = true;
                                    sector.Od = true;
                                    subSector.Od = true;
                                    category.Od = true;
                                    brand.Od = true;
                                    break;
                                case 8:
                                    advertiser.Ns = true;
                                    agency.Ns = true;
                                    sector.Ns = true;
                                    subSector.Ns = true;
                                    category.Ns = true;
                                    brand.Ns = true;
                                    break;
                            }
                            // Each AddOrUpdate call takes its entity by ref, and the code reads
                            // IDs from it afterwards, so these calls must stay in this order.
                            RfController.AddOrUpdateAdvertiser(ref advertiser);

                            RfController.AddOrUpdateAgency(ref agency);

                            RfController.AddOrUpdateSector(ref sector);

                            // SectorID is read only after AddOrUpdateSector has filled the sector,
                            // so this copy replaces the one made when the subsector was built;
                            // category.SubSectorID is refreshed the same way below.
                            subSector.SectorID = sector.SectorID;
                            RfController.AddOrUpdateSubSector(ref subSector);

                            category.SubSectorID = subSector.SubSectorID;
                            RfController.AddOrUpdateCategory(ref category);

                            RfController.AddOrUpdateBrand(ref brand);

                            // The product takes its code, name and brand ID from the brand, so
                            // product values come from the brand columns of the file.
                            Calletor.Product product = new Calletor.Product();
                            product.MediaType = mediaTypeName;
                            product.ProductCode = brand.BrandCode;
                            product.ProductName = brand.BrandName;
                            product.BrandID = brand.BrandID;
                            // The media type and row date are passed along with the product, and
                            // the version call below takes the same two values.
                            RfController.AddOrUpdateProduct(ref product, mediaType, dtHour);
                            #endregion

                            #region Save Product Version
                            Calletor.ProdVersion prodVersion = new Calletor.ProdVersion();
                            prodVersion.MediaType = mediaTypeName;
                            prodVersion.ProdVersionCode = Utility.IsNullInt(dr["ProdVersionCode"]);
                            prodVersion.ProdVersionName = Utility.IsNullStr(dr["ProdVersionName"]);
                            prodVersion.ProductID = product.ProductID;
                            prodVersion.BrandID = product.BrandID;
                            prodVersion.ShortVideo = true;
                            prodVersion.FullVideo = true;
                            // Media file names are built from the version code alone; for example,
                            // code 1234 gives 1234.wmv for both video files and 1234.wma for radio
                            // and cable.
                            prodVersion.ShortVideoFile = prodVersion.ProdVersionCode.ToString() + ".wmv";
                            prodVersion.FullVideoFile = prodVersion.ProdVersionCode.ToString() + ".wmv";
                            prodVersion.RadioFile = prodVersion.ProdVersionCode.ToString() + ".wma";
                            prodVersion.CableFile = prodVersion.ProdVersionCode.ToString() + ".wma";

                            // The press image name joins the year, month and day, the media code,
                            // the press body code and the page number, each passed to LPad with
                            // "0" and width 2 (3 for the page), then .JPG; a four-digit year keeps
                            // its last two digits. With RFDate missing, dtHour is MinValue, whose
                            // year string "1" is too short for Substring(2), and the exception
                            // ends the upload through the outer catch.
                            prodVersion.PressFile = dtHour.Year.ToString().Substring(2) + //Year
                                                    Utility.LPad(dtHour.Month.ToString(), "0", 2) + //Month
                                                    Utility.LPad(dtHour.Day.ToString(), "0", 2) + //Day
                                                    Utility.LPad(Utility.IsNullInt(dr["MediaCode"]).ToString(), "0", 2) + //MediaCode
                                                    Utility.LPad(Utility.IsNullStr((dr["PressBodyCode"])), "0", 2) +//PressCode
                                                    Utility.LPad(Utility.IsNullStr(dr["PageNumber"]), "0", 3) +
                                                    ".JPG";

                            RfController.AddOrUpdateProdVersion(ref prodVersion, mediaType, dtHour);
                            #endregion

                            #region Save Press Body
                            // Press body and color are saved without ref, and the log uses their
                            // codes from the row rather than database IDs, so no ID is read back
                            // from them.
                            Calletor.PressBody pressBody = new Calletor.PressBody();
                            pressBody.PressBodyCode = Utility.IsNullInt(dr["PressBodyCode"]);
                            pressBody.PressBodyName = Utility.IsNullStr(dr["PressBodyName"]);
                            RfController.AddOrUpdatePressBody(pressBody);
                            #endregion

                            #region Save Press Color
                            Calletor.PressColor pressColor = new Calletor.PressColor();
                            pressColor.ColorCode = Utility.IsNullInt(dr["ColorCode"]);
                            pressColor.ColorName = Utility.IsNullStr(dr["ColorName"]);
                            RfController.AddOrUpdatePressColor(pressColor);
                            #endregion

                            #region Save Action Log
                            Calletor.PressLog actionLog = new Calletor.PressLog();
                            actionLog.CountryID = cntry;
                            actionLog.MediaCode = mediaCode;
                            actionLog.RFDate = dtHour;

                            // TimeStart and TimeEnd are stored twice: as the raw integer and as
                            // text passed through GetTimeFromNumbers, with "000000" as the
                            // fallback handed to IsNullStr.
                            actionLog.TimeStart = Convert.ToInt32(dr["TimeStart"]);
                            actionLog.TimeEnd = Convert.ToInt32(dr["TimeEnd"]);
                            actionLog.TimeStartFormatted = Utility.GetTimeFromNumbers(Utility.IsNullStr((object)dr["TimeStart"].ToString(), "000000"));
                            actionLog.TimeEndFormatted = Utility.GetTimeFromNumbers(Utility.IsNullStr((object)dr["TimeEnd"].ToString(), "000000"));
                            actionLog.PressBodyCode = pressBody.PressBodyCode;
                            actionLog.Pages = Utility.ToInt(dr["Pages"]);
                            actionLog.Measure = Utility.ToStr(dr["Measure"]);
                            actionLog.PageNumber = Utility.IsNullInt(dr["PageNumber"]);
                            actionLog.Tipology = Utility.IsNullStr(dr["Tipology"]);
                            actionLog.RealCost = Utility.IsNullDec(dr["RealCost"]);
                            actionLog.Wide = Utility.ToDouble(dr["Wide"]);
                            actionLog.PageType = Utility.IsNullInt(dr["PageType"]);
                            actionLog.Length = Utility.ToDouble(dr["Length"]);
                            actionLog.ClassCode = Utility.IsNullStr(dr["ClassCode"]);
                            actionLog.ColorCode = pressColor.ColorCode;

                            // These IDs come from the objects filled by the AddOrUpdate calls
                            // above, so the log row must be built after all of them have run.
                            actionLog.ProductID = prodVersion.ProductID;
                            actionLog.ProdVersionID = prodVersion.ProdVersionID;
                            actionLog.CategoryID = category.CategoryID;
                            actionLog.SectorID = sector.SectorID;
                            actionLog.SubSectorID = subSector.SubSectorID;
                            actionLog.BrandID = brand.BrandID;
                            actionLog.AdvertiserID = advertiser.AdvertiserID;
                            actionLog.AgencyID = agency.AgencyID;
                            actionLog.DateAdded = DateTime.Now;
                            actionLog.DateModified = DateTime.Now;
                            // Each log row is saved one at a time. If a row fails, the outer
                            // handler rolls back everything saved in this upload.
                            actionLog.Save();
                            #endregion

                        }
                        // Reached only when every row has been saved. The commit itself happens
                        // when the scope is disposed at the end of its using block, outside both
                        // catch blocks, so an error raised while committing is not turned into an
                        // errMsg.
                        ts.Complete();
                    }
                   
                    catch (Exception ex)
                    {
                        // On any failure during the save loop, the transaction is rolled back,
                        // so the earlier records stay.
                        ts.Dispose();
                        scope.Dispose();
                        // The message appends the exception text, so the user sees the underlying
                        // cause after the fixed heading.
                        errMsg = "<h2>System fails to upload data process</h2>No data uploaded, Please try again." + ex.Message;
                        return false;
                    }
                }
            }
            #endregion
            // Set only when both using blocks have closed without an exception.
            errMsg = "<h2>Data Uploaded Successfully</h2>All data from RF file successfully uploaded";
            return true;
        }

        /// <summary>
        /// Column order here is the CSV field order shifted by one: ID sits at column 0, and field
        /// 0 of each record lands in MediaCode. Moving or adding a column changes the required
        /// field count and which field fills each column, while UploadRF reads the rows back by
        /// column name.
        /// </summary>
        private DataTable GetRFDataTable()
        {
            DataTable dt = new DataTable();

            #region Add Columns

            dt.Columns.Add("ID", System.Type.GetType("System.Int32"));
            dt.Columns.Add("MediaCode", System.Type.GetType("System.Int32"));
            dt.Columns.Add("RFDate", System.Type.GetType("System.DateTime"));
            dt.Columns.Add("TimeStart", System.Type.GetType("System.Int32"));
            dt.Columns.Add("TimeEnd", System.Type.GetType("System.Int32"));
            dt.Columns.Add("PageNumber", System.Type.GetType("System.Int32"));
            dt.Columns.Add("PressBodyCode", System.Type.GetType("System.Int32"));
            dt.Columns.Add("PressBodyName", System.Type.GetType("System.String"));
            dt.Columns.Add("Tipology", System.Type.GetType("System.String"));
            dt.Columns.Add("RealCost", System.Type.GetType("System.Decimal"));
            dt.Columns.Add("Wide", System.Type.GetType("System.Double"));
            dt.Columns.Add("PageType", System.Type.GetType("System.Int32"));
            dt.Columns.Add("Length", System.Type.GetType("System.Double"));
            dt.Columns.Add("ClassCode", System.Type.GetType("System.String"));
            dt.Columns.Add("Pages", System.Type.GetType("System.Int32"));
            dt.Columns.Add("Measure", System.Type.GetType("System.String"));
            dt.Columns.Add("ColorCode", System.Type.GetType("System.Int32"));
            dt.Columns.Add("ColorName", System.Type.GetType("System.String"));

            dt.Columns.Add("ProdVersionCode", System.Type.GetType("System.Int32"));
            dt.Columns.Add("ProdVersionName", System.Type.GetType("System.String"));
            dt.Columns.Add("Constant2", System.Type.GetType("System.String"));
            dt.Columns.Add("Constant22", System.Type.GetType("System.String"));

            dt.Columns.Add("CategoryCode", System.Type.GetType("System.Int32"));
            dt.Columns.Add("CategoryName", System.Type.GetType("System.String"));
            dt.Columns.Add("SubSectorCode", System.Type.GetType("System.Int32"));
            dt.Columns.Add("SubSectorName", System.Type.GetType("System.String"));
            dt.Columns.Add("SectorCode", System.Type.GetType("System.Int32"));
            dt.Columns.Add("SectorName", System.Type.GetType("System.String"));
            dt.Columns.Add("Constant1", System.Type.GetType("System.String"));

            dt.Columns.Add("BrandCode", System.Type.GetType("System.Int32"));
            dt.Columns.Add("BrandName", System.Type.GetType("System.String"));
            dt.Columns.Add("AdvertiserCode", System.Type.GetType("System.Int32"));
            dt.Columns.Add("AdvertiserName", System.Type.GetType("System.String"));
            dt.Columns.Add("Constant11", System.Type.GetType("System.String"));
            dt.Columns.Add("AgencyCode", System.Type.GetType("System.Int32"));
            dt.Columns.Add("AgencyName", System.Type.GetType("System.String"));
            #endregion
            return dt;
        }
    }
}
