/*
 * Imports up to seven CSV files posted through the page's upload controls into the database. The
 * click handler runs UploadRF once for each control that holds a file and shows the returned HTML
 * message in the matching label, blue on success and red on failure. UploadRF parses the file into
 * a typed DataTable built by GetRFDataTable, copying CSV fields by position. In one transaction it
 * then deletes earlier commercial records for the first row's date and the user's country, and
 * saves lookup entities and one commercial log per row. Each file gets its own transaction, so a
 * failure in one slot does not undo the slots already processed.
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
using System.Web.Script.Serialization;
using System.IO;
using LumenWorks.Framework.IO.Csv;
using CytaRen.Common;
using System.Transactions;
using System.Data.SqlClient;
using SubSonic;
using Calletor;

namespace CytaRen.Admin
{
    public partial class RF_Upload : Calletor.BasePage
    {
        protected void Page_Load(object sender, EventArgs e)
        {
        }
        private void ManagePost()
        {

        }
        /// <summary>
        /// Runs the same logic for each of the seven slots in order. The rfInfo variables only
        /// receive UploadRF's message. A slot with no file gets a plain notice, and its label
        /// colour is left as it was.
        /// </summary>
        protected void btnUpload_Click(object sender, EventArgs e)
        {
            string rfInfo1 = "", rfInfo2 = "", rfInfo3 = "", rfInfo4 = "", rfInfo5 = "", rfInfo6 = "", rfInfo7 = "";

            // An empty file name means the control was left blank, so UploadRF is not called for
            // it.
            if (flRF1.PostedFile.FileName.Length > 0)
            {
                // UploadRF's boolean picks the colour: Blue when the file was stored, Red when the
                // field check, the parsing or any database step failed.
                lblInfo1.ForeColor = UploadRF(flRF1, out rfInfo1) ? System.Drawing.Color.Blue : System.Drawing.Color.Red;
                lblInfo1.Text = rfInfo1;
            }
            else
                lblInfo1.Text = "No file selected to upload";

            if (flRF2.PostedFile.FileName.Length > 0)
            {
                lblInfo2.ForeColor = UploadRF(flRF2, out rfInfo2) ? System.Drawing.Color.Blue : System.Drawing.Color.Red;
                lblInfo2.Text = rfInfo2;
            }
            else
                lblInfo2.Text = "No file selected to upload";

            if (flRF3.PostedFile.FileName.Length > 0)
            {
                lblInfo3.ForeColor = UploadRF(flRF3, out rfInfo3) ? System.Drawing.Color.Blue : System.Drawing.Color.Red;
                lblInfo3.Text = rfInfo3;
            }
            else
                lblInfo3.Text = "No file selected to upload";

            if (flRF4.PostedFile.FileName.Length > 0)
            {
                lblInfo4.ForeColor = UploadRF(flRF4, out rfInfo4) ? System.Drawing.Color.Blue : System.Drawing.Color.Red;
                lblInfo4.Text = rfInfo4;
            }
            else
                lblInfo4.Text = "No file selected to upload";

            if (flRF5.PostedFile.FileName.Length > 0)
            {
                lblInfo5.ForeColor = UploadRF(flRF5, out rfInfo5) ? System.Drawing.Color.Blue : System.Drawing.Color.Red;
                lblInfo5.Text = rfInfo5;
            }
            else
                lblInfo5.Text = "No file selected to upload";

            if (flRF6.PostedFile.FileName.Length > 0)
            {
                lblInfo6.ForeColor = UploadRF(flRF6, out rfInfo6) ? System.Drawing.Color.Blue : System.Drawing.Color.Red;
                lblInfo6.Text = rfInfo6;
            }
            else
                lblInfo6.Text = "No file selected to upload";

            if (flRF7.PostedFile.FileName.Length > 0)
            {
                lblInfo7.ForeColor = UploadRF(flRF7, out rfInfo7) ? System.Drawing.Color.Blue : System.Drawing.Color.Red;
                lblInfo7.Text = rfInfo7;
            }
            else
                lblInfo7.Text = "No file selected to upload";

            // Every result panel is shown, including those for empty slots, and the upload form is
            // hidden, so the form is not offered again in this response.
            pnlInfo1.Visible = pnlInfo2.Visible = pnlInfo3.Visible = pnlInfo4.Visible = pnlInfo5.Visible = pnlInfo6.Visible = pnlInfo7.Visible = true;
            pnlUpload.Visible = false;
        }
        /// <summary>
        /// Parses one posted CSV file and saves its rows. It returns true with a success message,
        /// or false with an HTML message naming the stage that failed: field count, parsing, delete
        /// or save. Nothing reaches the database unless parsing of the whole file succeeds first.
        /// </summary>
        private bool UploadRF(System.Web.UI.WebControls.FileUpload flRF, out string errMsg)
        {
            // The user's selected country scopes both the deletion of earlier records and every
            // new commercial log.
            byte countryId = AppUser.GetCountry();

            // The whole upload is read into one string before parsing. StreamReader detects the
            // encoding from a byte order mark and otherwise reads UTF-8.
            StreamReader streamReader = new StreamReader(flRF.PostedFile.InputStream);
            // hasHeaders is false, so the first line is read as data rather than as column names.
            // Fields are comma separated, quoted with double quotes and escaped with a backslash,
            // and ValueTrimmingOptions.All trims whitespace from quoted and unquoted values alike.
            CsvReader reader = new CsvReader(new StringReader(streamReader.ReadToEnd()),
                        false,
                        ',',
                        '"',
                        '\\',
                        '\u263A',
                        ValueTrimmingOptions.All
                        );

            // The table's column order must match the CSV field order exactly, because fields are
            // copied by position, not by name.
            DataTable dt = GetRFDataTable();

            // The table has one leading ID column that the file does not supply, so a valid file
            // has Columns.Count - 1 fields. With the 36 columns defined in GetRFDataTable, that is
            // 35 fields per line.
            if (reader.FieldCount != (dt.Columns.Count - 1))
            {
                errMsg = "<h2>Upload Failed!!!</h2>Not a valid RF file. Field length is different";
                return false;
            }

            // Both counters are 1-based positions kept only for the error message. A bad third
            // field on the second line reports Row: 2, Col: 3.
            int rowcount = 0;
            int cellcount = 0;

            //Read CSV data & store into DataTable
            try
            {
                // ReadNextRecord advances one CSV record at a time and returns false at the end of
                // input.
                while (reader.ReadNextRecord())
                {
                    rowcount++;

                    DataRow row = dt.NewRow();
                    // CSV field i goes into table column i + 1, which skips the ID column. For
                    // example, field 0 fills MediaCode and field 1 fills RFDate.
                    for (int i = 0; i < (dt.Columns.Count - 1); i++)
                    {
                        cellcount = i + 1;

                        // The conversion is chosen from the destination column's CLR type name.
                        // RFDate is DateTime, so its text goes through GetDateFromNumber and then
                        // IsNullDate. A type name with no case leaves the cell unset.
                        switch (dt.Columns[i + 1].DataType.Name)
                        {
                            case "DateTime":
                                row[i + 1] = Utility.IsNullDate(Utility.GetDateFromNumber(reader[i].ToString()));
                                break;
                            case "Int32":
                                row[i + 1] = Utility.IsNullInt(reader[i]);
                                break;
                            case "String":
                                row[i + 1] = Utility.IsNullStr(reader[i]);
                                break;
                            case "Boolean":
                                row[i + 1] = Utility.IsNullBool(reader[i]);
                                break;
                            case "Decimal":
                                row[i + 1] = Utility.IsNullDec(reader[i]);
                                break;
                            case "Double":
                                row[i + 1] = Utility.IsNullDec(reader[i]);
                                break;
                        }
                    }
                    // A row is added only after all of its fields have converted. Any exception
                    // ends parsing of the whole file before the database is touched.
                    dt.Rows.Add(row);
                }
            }
            catch (Exception e)
            {
                errMsg = "<h2>Upload Failed!!!</h2>Failed to shift data from CSV to DB. CSV Row: " + rowcount + ", Col: " + cellcount + "." + e.Message;
                return false;
            }

            //Save data into DB; on failure all changes are rolled back
            TransactionOptions tOptions = new TransactionOptions();
            // If the scope is still open when the two-minute timeout passes, the transaction
            // aborts and nothing from this file is committed.
            tOptions.Timeout = new TimeSpan(0, 2, 0);
            tOptions.IsolationLevel = System.Transactions.IsolationLevel.ReadUncommitted;

            // rfDate is set fifty years ahead of now and is overwritten from the first data row
            // before any database call uses it.
            DateTime rfDate = DateTime.Now.AddYears(50);
            // Required joins an ambient transaction if one exists or starts a new one. The delete
            // and every row save commit together, and only once Complete is reached.
            using (TransactionScope transactionScope = new TransactionScope(TransactionScopeOption.Required, tOptions))
            {
                // SubSonic data access inside this block shares one connection opened from the
                // DBCalletor connection string.
                using (SharedDbConnectionScope scope = new SharedDbConnectionScope(ConfigurationManager.ConnectionStrings["DBCalletor"].ToString()))
                {
                    //Delete previous same date RF data
                    try
                    {
                        // The date to clear is taken only from the first row, so records for any
                        // other dates in the file are not removed beforehand. With no parsed rows,
                        // Rows[0] throws and the catch below reports a delete failure.
                        rfDate = Convert.ToDateTime(dt.Rows[0]["RFDate"]);
                        Calletor.RfController.DeleteAllCommercialByDate(rfDate, countryId);
                    }
                    catch (Exception e)
                    {
                        // Disposing the transaction scope without calling Complete rolls the
                        // transaction back.
                        transactionScope.Dispose();
                        scope.Dispose();
                        errMsg = "<h2>Upload Failed!!!</h2>Failed to Delete previous Commercial records of same date.<Br>" + e.Message;
                        return false;
                    }

                    //Save data to db one by one
                    try
                    {
                        // Rows are saved in file order. Each row stores its lookup entities first,
                        // then the commercial log that references their IDs.
                        foreach (DataRow row in dt.Rows)
                        {
                            // A null date falls back to DateTime.MinValue. This per-row rfDate is
                            // what the product, the version and the log receive.
                            rfDate = Utility.IsNullDate(row["RFDate"], DateTime.MinValue);
                            int mediaCode = Utility.IsNullInt(row["MediaCode"]);
                            // Media type codes 1, 3, 5, 6, 7 and 8 select a label here and a flag
                            // below. Any other code leaves the label empty and sets no flag.
                            int mediaTypeCode = App.GetMediaTypeCode(mediaCode);
                            string mediaType = "";
                            // Types 1, 3 and 5 share the TVCR label but get different flags below:
                            // Tv, Rd and Cb.
                            switch (mediaTypeCode)
                            {
                                case 1:
                                case 3:
                                case 5:
                                    mediaType = "TVCR";
                                    break;
                                case 6:
                                    mediaType = "PR";
                                    break;
                                case 7:
                                    mediaType = "OD";
                                    break;
                                case 8:
                                    mediaType = "NS";
                                    break;
                            }

                            // The six lookups are filled from the row's code and name columns, and
                            // a missing name becomes an empty string.
                            Advertiser advertiser = new Advertiser();
                            advertiser.MediaType = mediaType;
                            advertiser.AdvertiserCode = Utility.IsNullInt(row["AdvertiserCode"]);
                            advertiser.AdvertiserName = Utility.IsNullStr(row["AdvertiserName"], "");

                            Agency agency = new Agency();
                            agency.MediaType = mediaType;
                            agency.AgencyCode = Utility.IsNullInt(row["AgencyCode"]);
                            agency.AgencyName = Utility.IsNullStr(row["AgencyName"], "");

                            Sector sector = new Sector();
                            sector.MediaType = mediaType;
                            sector.SectorCode = Utility.IsNullInt(row["SectorCode"]);
                            sector.SectorName = Utility.IsNullStr(row["SectorName"], "");

                            SubSector subSector = new SubSector();
                            subSector.MediaType = mediaType;
                            subSector.SubSectorCode = Utility.IsNullInt(row["SubSectorCode"]);
                            subSector.SubSectorName = Utility.IsNullStr(row["SubSectorName"], "");
                            subSector.SectorID = sector.SectorID;

                            Category category = new Category();
                            category.MediaType = mediaType;
                            category.CategoryCode = Utility.IsNullInt(row["CategoryCode"]);
                            category.CategoryName = Utility.IsNullStr(row["CategoryName"], "");
                            category.SubSectorID = subSector.SubSectorID;

                            Brand brand = new Brand();
                            brand.MediaType = mediaType;
                            brand.BrandCode = Utility.IsNullInt(row["BrandCode"]);
                            brand.BrandName = Utility.IsNullStr(row["BrandName"], "");

                            // Only the flag for this row's media type is set on all six lookups.
                            // For example, media type 3 sets Rd on each of them.
                            switch (mediaTypeCode)
                            {
                                case 1:
                                    advertiser.Tv = agency.Tv = sector.Tv = subSector.Tv = category.Tv = brand.Tv = true;
                                    break;
                                case 3:
                                    advertiser.Rd = agency.Rd = sector.Rd = subSector.Rd = category.Rd = brand.Rd = true;
                                    break;
                                case 5:
                                    advertiser.Cb = agency.Cb = sector.Cb = subSector.Cb = category.Cb = brand.Cb = true;
                                    break;
                                case 6:
                                    advertiser.Pr = agency.Pr = sector.Pr = subSector.Pr = category.Pr = brand.Pr = true;
                                    break;
                                case 7:
                                    advertiser.Od = agency.Od = sector.Od = subSector.Od = category.Od = brand.Od = true;
                                    break;
                                case 8:
                                    advertiser.Ns = agency.Ns = sector.Ns = subSector.Ns = category.Ns = brand.Ns = true;
                                    break;
                            }

                            // Each lookup is passed by ref so the call can hand back the entity
                            // with its stored ID. The order matters: the sector, subsector and
                            // brand IDs are needed by the subsector, category and product saved
                            // after them.
                            RfController.AddOrUpdateAdvertiser(ref advertiser);
                            RfController.AddOrUpdateAgency(ref agency);
                            RfController.AddOrUpdateSector(ref sector);
                            // The sector ID is copied again now that the sector has been saved.
                            // The value taken when the subsector was built came from a sector that
                            // had not yet been saved.
                            subSector.SectorID = sector.SectorID;
                            RfController.AddOrUpdateSubSector(ref subSector);
                            // Likewise, the category gets the subsector's ID only after the
                            // subsector has been saved.
                            category.SubSectorID = subSector.SubSectorID;
                            RfController.AddOrUpdateCategory(ref category);
                            RfController.AddOrUpdateBrand(ref brand);

                            int mediaCode1 = Utility.IsNullInt(row["MediaCode"]);

                            Program prog = new Program();
                            prog.ProgramCode = Utility.IsNullInt(row["ProgramCode"]);
                            prog.ProgramName = Utility.IsNullStr(row["ProgramName"], "");
                            // Programs are flagged only for media types 1, 3 and 5. Other types
                            // save the program with no flag.
                            switch (mediaTypeCode)
                            {
                                case 1:
                                    prog.Tv = true;
                                    break;
                                case 3:
                                    prog.Rd = true;
                                    break;
                                case 5:
                                    prog.Cb = true;
                                    break;
                            }

                            // The program gets a media code only when the row's code is positive.
                            // Otherwise MediaCode keeps the new object's default.
                            if (mediaCode1 > 0) prog.MediaCode = mediaCode1;
                            // Program and type of buy are passed by value, so the log below uses
                            // only their codes from the row, not any stored ID.
                            RfController.AddOrUpdateProgram(prog);

                            TypeOfBuy typeOfBuy = new TypeOfBuy();
                            typeOfBuy.TypeOfBuyCode = Utility.IsNullInt(row["TypeOfBuyCode"]);
                            typeOfBuy.TypeOfBuyName = Utility.IsNullStr(row["TypeOfBuyName"], "");
                            RfController.AddOrUpdateTypeOfBuy(typeOfBuy);

                            Product prod = new Product();
                            prod.MediaType = mediaType;
                            prod.ProductCode = Utility.IsNullInt(row["ProductCode"]);
                            prod.ProductName = Utility.IsNullStr(row["ProductName"], "");
                            // The product links to the brand ID returned by the brand save.
                            // AddOrUpdateProduct also receives the media type code and the row's
                            // date.
                            prod.BrandID = brand.BrandID;
                            RfController.AddOrUpdateProduct(ref prod, mediaTypeCode, rfDate);

                            ProdVersion prodVer = new ProdVersion();
                            prodVer.MediaType = mediaType;
                            prodVer.ProdVersionCode = Utility.IsNullInt(row["ProdVersionCode"]);
                            prodVer.ProdVersionName = Utility.IsNullStr(row["ProdVersionName"]);
                            prodVer.ProductID = prod.ProductID;
                            prodVer.Duration = Utility.ToInt(row["Duration"]);
                            prodVer.PricePerSecond = 0;
                            // BrandID is taken from the product after its save, so the version and
                            // the product agree on the brand.
                            prodVer.BrandID = prod.BrandID;
                            prodVer.ShortVideo = true;
                            prodVer.FullVideo = true;
                            // File names come from the version code. Code 1234 gives 1234.wmv for
                            // both video files and 1234.wma for the radio and cable files.
                            prodVer.ShortVideoFile = prodVer.ProdVersionCode.ToString() + ".wmv";
                            prodVer.FullVideoFile = prodVer.ProdVersionCode.ToString() + ".wmv";
                            prodVer.RadioFile = prodVer.ProdVersionCode.ToString() + ".wma";
                            prodVer.CableFile = prodVer.ProdVersionCode.ToString() + ".wma";
                            RfController.AddOrUpdateProdVersion(ref prodVer, mediaTypeCode, rfDate);

                            //Commercial Log
                            CommercialLog comLog = new CommercialLog();
                            // The log mixes IDs from the saved lookups with raw codes for program
                            // and type of buy, so every AddOrUpdate call above must finish before
                            // these fields are read.
                            comLog.CountryID = countryId;
                            comLog.MediaCode = Utility.IsNullInt(row["MediaCode"]);
                            comLog.RFDate = rfDate;
                            comLog.TimeStart = Convert.ToInt32(row["TimeStart"]);
                            comLog.TimeEnd = Convert.ToInt32(row["TimeEnd"]);
                            // The formatted copy is built from the number's text, with 000000 as
                            // the fallback for a null-equivalent value.
                            comLog.TimeStartFormatted = Utility.GetTimeFromNumbers(Utility.IsNullStr(row["TimeStart"].ToString(), "000000"));
                            comLog.TimeEndFormatted = Utility.GetTimeFromNumbers(Utility.IsNullStr(row["TimeEnd"].ToString(), "000000"));
                            comLog.Duration = Utility.IsNullInt(row["Duration"]);
                            comLog.Typology = Utility.IsNullStr(row["Typology"]);
                            comLog.NominalCost = Utility.IsNullDec(row["NominalCost"]);
                            comLog.RealCost = Utility.IsNullDec(row["RealCost"]);
                            // The byte casts are unchecked by default, so a value above 255 wraps.
                            // For example, 300 becomes 44.
                            comLog.PositionInBreak = (byte)Utility.IsNullInt(row["PositionInBreak"]);
                            comLog.NumberOfSpotsInBreak = (byte)Utility.IsNullInt(row["NumberOfSpotsInBreak"]);
                            comLog.TypeOfSpot = (byte)Utility.IsNullInt(row["TypeOfSpot"]);

                            comLog.TypeOfBuyCode = typeOfBuy.TypeOfBuyCode;
                            comLog.ProgramCode = prog.ProgramCode;
                            comLog.ProductID = prod.ProductID;
                            comLog.ProdVersionID = prodVer.ProdVersionID;
                            comLog.CategoryID = category.CategoryID;
                            comLog.SectorID = sector.SectorID;
                            comLog.SubSectorID = subSector.SubSectorID;
                            comLog.BrandID = brand.BrandID;
                            comLog.AdvertiserID = advertiser.AdvertiserID;
                            comLog.AgencyID = agency.AgencyID;

                            comLog.DateAdded = DateTime.Now;
                            comLog.DateModified = DateTime.Now;
                            // An exception here, or in any earlier step of the loop, jumps to the
                            // catch and rolls back every row of this file along with the delete.
                            comLog.Save();
                        }
                        // Complete is reached only after all rows have saved. Disposing the scope
                        // right after Complete commits the transaction.
                        transactionScope.Complete();
                        transactionScope.Dispose();
                    }
                    catch (Exception e)
                    {
                        // Because Complete was never called, nothing from this file is kept, and
                        // that includes the earlier delete.
                        transactionScope.Dispose();
                        scope.Dispose();
                        errMsg = "<h2>System fails to upload data process</h2>No data uploaded, Please try again. <br> " + e.Message;
                        return false;
                    }
                }
            }

            // Reached only when the delete and every row save succeeded and the transaction was
            // completed.
            errMsg = "<h2>Data Uploaded Successfully</h2>All data from RF file successfully uploaded";
            return true;
        }
        /// <summary>
        /// Builds the empty table whose columns define the CSV layout. Column 0 is ID and is never
        /// filled from the file; columns 1 to 35 take the 35 CSV fields in order. Adding, removing
        /// or reordering a column changes both the expected field count and where each field lands.
        /// </summary>
        private DataTable GetRFDataTable()
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("ID", System.Type.GetType("System.Int32"));
            dt.Columns.Add("MediaCode", System.Type.GetType("System.Int32"));
            dt.Columns.Add("RFDate", System.Type.GetType("System.DateTime"));
            dt.Columns.Add("TimeStart", System.Type.GetType("System.Int32"));
            dt.Columns.Add("TimeEnd", System.Type.GetType("System.Int32"));
            dt.Columns.Add("Duration", System.Type.GetType("System.Int32"));
            dt.Columns.Add("ProgramCode", System.Type.GetType("System.Int32"));
            dt.Columns.Add("ProgramName", System.Type.GetType("System.String"));
            dt.Columns.Add("Typology", System.Type.GetType("System.String"));
            dt.Columns.Add("NominalCost", System.Type.GetType("System.Decimal"));
            dt.Columns.Add("RealCost", System.Type.GetType("System.Decimal"));
            dt.Columns.Add("PositionInBreak", System.Type.GetType("System.Int32"));
            dt.Columns.Add("NumberOfSpotsInBreak", System.Type.GetType("System.Int32"));
            dt.Columns.Add("TypeOfSpot", System.Type.GetType("System.Int32"));
            dt.Columns.Add("TypeOfBuyCode", System.Type.GetType("System.Int32"));
            dt.Columns.Add("TypeOfBuyName", System.Type.GetType("System.String"));
            dt.Columns.Add("ProdVersionCode", System.Type.GetType("System.Int32"));
            dt.Columns.Add("ProdVersionName", System.Type.GetType("System.String"));
            dt.Columns.Add("ProductCode", System.Type.GetType("System.Int32"));
            dt.Columns.Add("ProductName", System.Type.GetType("System.String"));
            dt.Columns.Add("Constant1", System.Type.GetType("System.String"));
            dt.Columns.Add("Constant2", System.Type.GetType("System.String"));
            dt.Columns.Add("CategoryCode", System.Type.GetType("System.Int32"));
            dt.Columns.Add("CategoryName", System.Type.GetType("System.String"));
            dt.Columns.Add("SubSectorCode", System.Type.GetType("System.Int32"));
            dt.Columns.Add("SubSectorName", System.Type.GetType("System.String"));
            dt.Columns.Add("SectorCode", System.Type.GetType("System.Int32"));
            dt.Columns.Add("SectorName", System.Type.GetType("System.String"));
            dt.Columns.Add("Constant3", System.Type.GetType("System.String"));
            dt.Columns.Add("BrandCode", System.Type.GetType("System.Int32"));
            dt.Columns.Add("BrandName", System.Type.GetType("System.String"));
            dt.Columns.Add("AdvertiserCode", System.Type.GetType("System.Int32"));
            dt.Columns.Add("AdvertiserName", System.Type.GetType("System.String"));
            dt.Columns.Add("Constant4", System.Type.GetType("System.String"));
            dt.Columns.Add("AgencyCode", System.Type.GetType("System.Int32"));
            dt.Columns.Add("AgencyName", System.Type.GetType("System.String"));

            return dt;
        }
    }
}
