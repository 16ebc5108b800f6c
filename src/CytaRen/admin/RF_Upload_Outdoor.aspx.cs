/*
 * Imports outdoor advertising records from up to seven uploaded CSV files into the database. The
 * click handler passes each chosen file to UploadRF. UploadRF checks the field count, then reads
 * every record into the typed table from GetRFDataTable, converting each value by its column type.
 * Inside one transaction per file, it deletes the existing outdoor records for the first row's
 * date and the user's country. For each row it then upserts the advertiser, agency, sector chain,
 * brand, product, version, visibility and carrier, and saves an OutdoorLog that links their IDs;
 * each file reports its result in its own label.
 */
using System;
using System.Configuration;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.IO;
using System.Transactions;
using LumenWorks.Framework.IO.Csv;
using Calletor;
using SubSonic;

using CytaRen.Common;

namespace CytaRen.Admin
{
    public partial class RF_Upload_Outdoor : Calletor.BasePage
    {
        protected void Page_Load(object sender, EventArgs e)
        {
        }

        void ManagePost()
        {
        }

        /// <summary>
        /// Handles every upload slot in turn. Each UploadRF call opens its own transaction, so a
        /// file that fails rolls back only its own data and the later slots still run. A slot's
        /// label turns blue on success and red on failure.
        /// </summary>
        protected void btnUpload_Click(object sender, EventArgs e)
        {
            string msg = "", msg1 = "", msg2 = "", msg3 = "", msg4 = "", msg5 = "", msg6 = "";

            // An empty posted file name means the slot was left blank; its label gets a notice and
            // its colour is left as it was.
            if (flRF1.PostedFile.FileName.Length > 0)
            {
                lblInfo1.ForeColor = UploadRF(flRF1, out msg) ? System.Drawing.Color.Blue : System.Drawing.Color.Red;
                lblInfo1.Text = msg;
            }
            else
            {
                lblInfo1.Text = "No file selected to upload";
            }
            if (flRF2.PostedFile.FileName.Length > 0)
            {
                lblInfo2.ForeColor = UploadRF(flRF2, out msg1) ? System.Drawing.Color.Blue : System.Drawing.Color.Red;
                lblInfo2.Text = msg1;
            }
            else
            {
                lblInfo2.Text = "No file selected to upload";
            }

            if (flRF3.PostedFile.FileName.Length > 0)
            {
                lblInfo3.ForeColor = UploadRF(flRF3, out msg2) ? System.Drawing.Color.Blue : System.Drawing.Color.Red;
                lblInfo3.Text = msg2;
            }
            else
            {
                lblInfo3.Text = "No file selected to upload";
            }

            if (flRF4.PostedFile.FileName.Length > 0)
            {
                lblInfo4.ForeColor = UploadRF(flRF4, out msg3) ? System.Drawing.Color.Blue : System.Drawing.Color.Red;
                lblInfo4.Text = msg3;
            }
            else
            {
                lblInfo4.Text = "No file selected to upload";
            }

            if (flRF5.PostedFile.FileName.Length > 0)
            {
                lblInfo5.ForeColor = UploadRF(flRF5, out msg4) ? System.Drawing.Color.Blue : System.Drawing.Color.Red;
                lblInfo5.Text = msg4;
            }
            else
            {
                lblInfo5.Text = "No file selected to upload";
            }

            if (flRF6.PostedFile.FileName.Length > 0)
            {
                lblInfo6.ForeColor = UploadRF(flRF6, out msg5) ? System.Drawing.Color.Blue : System.Drawing.Color.Red;
                lblInfo6.Text = msg5;
            }
            else
            {
                lblInfo6.Text = "No file selected to upload";
            }

            if (flRF7.PostedFile.FileName.Length > 0)
            {
                lblInfo7.ForeColor = UploadRF(flRF7, out msg6) ? System.Drawing.Color.Blue : System.Drawing.Color.Red;
                lblInfo7.Text = msg6;
            }
            else
            {
                lblInfo7.Text = "No file selected to upload";
            }

            // All seven result panels are shown, blank slots included, and the upload form is
            // hidden.
            pnlInfo1.Visible = pnlInfo2.Visible = pnlInfo3.Visible = pnlInfo4.Visible = pnlInfo5.Visible = pnlInfo6.Visible = pnlInfo7.Visible = true;
            pnlUpload.Visible = false;
        }

        /// <summary>
        /// Returns true only when the whole file was parsed and saved. errMsg is assigned on every
        /// path with an HTML fragment for the slot's label, on success or failure.
        /// </summary>
        bool UploadRF(FileUpload flRF, out string errMsg)
        {
            #region Get CSV file data counting rows & cols
            // The user's country limits which existing records are deleted and is stamped on every
            // new log row.
            byte countryId = AppUser.GetCountry();
            // The whole stream is read into memory and parsed without a header row. The arguments
            // set a comma delimiter, double-quote quoting, a backslash escape and a comment
            // character, and every value is trimmed.
            StreamReader sr = new StreamReader(flRF.PostedFile.InputStream);
            CsvReader csvReader = new CsvReader(new StringReader(sr.ReadToEnd()), false, ',', '"', '\\', '☺', ValueTrimmingOptions.All);

            DataTable tb = GetRFDataTable();
            // The table has 36 columns, but ID, the first, is never filled from the file, so a
            // valid file has 35 fields per record. A file with, say, 34 fields is rejected here,
            // before any row is read or anything is deleted.
            if (csvReader.FieldCount != (tb.Columns.Count - 1))
            {
                errMsg = "<h2>Upload Failed!!!</h2>Not a valid RF file. Field length is different";
                return false;
            }

            DataRow newRow;
            // rows and colSr are declared outside the loop so the catch can report where
            // conversion stopped. Both are 1-based: a failure on the third field of the second
            // record reports Row: 2, Col: 3.
            int rows = 0, colSr = 0;
            try
            {
                // Any exception thrown by a conversion helper ends parsing of the whole file, not
                // just the current record.
                while (csvReader.ReadNextRecord())
                {
                    rows++;
                    newRow = tb.NewRow();
                    // CSV field cols fills table column cols + 1, which skips ID; the target
                    // column's type name picks the conversion.
                    for (int cols = 0; cols < tb.Columns.Count - 1; cols++)
                    {
                        colSr = cols + 1;
                        switch (tb.Columns[cols + 1].DataType.Name)
                        {
                            case "DateTime":
                                newRow[cols + 1] = Utility.IsNullDate(Utility.GetDateFromNumber(csvReader[cols].ToString()));
                                break;
                            case "Int32":
                                newRow[cols + 1] = Utility.IsNullInt(csvReader[cols]);
                                break;
                            case "String":
                                newRow[cols + 1] = Utility.IsNullStr(csvReader[cols]);
                                break;
                            case "Boolean":
                                newRow[cols + 1] = Utility.IsNullBool(csvReader[cols]);
                                break;
                            case "Decimal":
                                newRow[cols + 1] = Utility.IsNullDec(csvReader[cols]);
                                break;
                            case "Double":
                                newRow[cols + 1] = Utility.IsNullDec(csvReader[cols]);
                                break;
                            // A column of any other type would be left unset; GetRFDataTable uses
                            // only Int32, DateTime, String and Decimal.
                            default:
                                break;
                        }
                    }
                    tb.Rows.Add(newRow);
                }
            }
            catch (Exception ex)
            {
                // Parsing fails before the transaction is opened, so the database is not touched.
                errMsg = "<h2>Upload Failed!!!</h2>Failed to shift data from CSV to DB. CSV Row: " + rows + ", Col: " + colSr + "." + ex.Message;
                return false;
            }
            #endregion

            #region Save imported RF to database
            TransactionOptions tranOps = new TransactionOptions();
            // The scope wraps the delete and every save in one transaction with a 2-minute
            // timeout. If any step fails nothing is committed and earlier data stays.
            tranOps.Timeout = new TimeSpan(0, 2, 0);
            tranOps.IsolationLevel = System.Transactions.IsolationLevel.ReadUncommitted;
            // This value is replaced by the first row's date before it is used.
            DateTime rfDate = DateTime.Now.AddYears(50);
            #region For Each row
            // The scope is Required and no transaction is open around it, so each call to UploadRF
            // gets a fresh transaction.
            using (TransactionScope tranScope = new TransactionScope(TransactionScopeOption.Required, tranOps))
            {
                // SharedDbConnectionScope makes the SubSonic calls inside share one connection for
                // this connection string, so the delete and all saves run on it within the
                // transaction.
                using (SharedDbConnectionScope scope = new SharedDbConnectionScope(ConfigurationManager.ConnectionStrings["DBCalletor"].ToString()))
                {
                    try
                    {
                        try
                        {
                            // Only the first row's RFDate decides which existing outdoor records
                            // for this country are deleted; later rows with other dates delete
                            // nothing. A first row whose date can't be converted also ends here
                            // and is reported as a delete failure.
                            rfDate = Convert.ToDateTime(tb.Rows[0]["RFDate"]);
                            RfController.DeleteAllOutDoorByDate(rfDate, countryId);
                        }
                        catch
                        {
                            tranScope.Dispose();
                            scope.Dispose();
                            errMsg = "<h2>Upload Failed!!!</h2>Failed to Delete previous Commercial records of same date.";
                            return false;
                        }
                        foreach (DataRow row in tb.Rows)
                        {
                            #region
                            // From here rfDate follows the current row.
                            rfDate = Utility.IsNullDate(row["RFDate"], DateTime.MinValue);
                            // The file's MediaCode is mapped through GetMediaTypeCode. The mapped
                            // code picks the media type string and which flag is set on each
                            // lookup entity, while the log keeps the unmapped code.
                            int mCode = Utility.IsNullInt(row["MediaCode"]);
                            int mCode2 = App.GetMediaTypeCode(mCode);
                            string mType = "";
                            // Codes 1, 3 and 5 share the TVCR type but get different flags below.
                            // Any code not listed leaves mType empty, and the second switch then
                            // sets no flag.
                            switch (mCode2)
                            {
                                case 1:
                                case 3:
                                case 5:
                                    mType = "TVCR";
                                    break;
                                case 6:
                                    mType = "PR";
                                    break;
                                case 7:
                                    mType = "OD";
                                    break;
                                case 8:
                                    mType = "NS";
                                    break;
                            }
                            // Each lookup entity is built from the row's code and name and tagged
                            // with mType. It is upserted further down, once every parent link is
                            // known.
                            Advertiser advertiser = new Advertiser();
                            advertiser.MediaType = mType;
                            advertiser.AdvertiserCode = Utility.IsNullInt(row["AdvertiserCode"]);
                            advertiser.AdvertiserName = Utility.IsNullStr(row["AdvertiserName"], "");
                            Agency agency = new Agency();
                            agency.MediaType = mType;
                            agency.AgencyCode = Utility.IsNullInt(row["AgencyCode"]);
                            agency.AgencyName = Utility.IsNullStr(row["AgencyName"], "");
                            Sector sector = new Sector();
                            sector.MediaType = mType;
                            sector.SectorCode = Utility.IsNullInt(row["SectorCode"]);
                            sector.SectorName = Utility.IsNullStr(row["SectorName"], "");
                            SubSector subSector = new SubSector();
                            subSector.MediaType = mType;
                            subSector.SubSectorCode = Utility.IsNullInt(row["SubSectorCode"]);
                            subSector.SubSectorName = Utility.IsNullStr(row["SubSectorName"], "");
                            // This ID and the CategoryID link below come from objects that have
                            // not been saved yet. Both are set again after the parent is upserted.
                            subSector.SectorID = sector.SectorID;
                            Category category = new Category();
                            category.MediaType = mType;
                            category.CategoryCode = Utility.IsNullInt(row["CategoryCode"]);
                            category.CategoryName = Utility.IsNullStr(row["CategoryName"], "");
                            category.SubSectorID = subSector.SubSectorID;
                            Brand brand = new Brand();
                            brand.MediaType = mType;
                            brand.BrandCode = Utility.IsNullInt(row["BrandCode"]);
                            brand.BrandName = Utility.IsNullStr(row["BrandName"], "");
                            switch (mCode2)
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
                            // Parents are saved before children: the sector first so its ID can
                            // fill the subsector, and the subsector before the category. The IDs
                            // read afterwards come from the variables as the ref calls leave them,
                            // so moving a read above its call would pick up the unsaved value.
                            RfController.AddOrUpdateAdvertiser(ref advertiser);
                            RfController.AddOrUpdateAgency(ref agency);
                            RfController.AddOrUpdateSector(ref sector);
                            subSector.SectorID = sector.SectorID;
                            RfController.AddOrUpdateSubSector(ref subSector);
                            category.SubSectorID = subSector.SubSectorID;
                            RfController.AddOrUpdateCategory(ref category);
                            RfController.AddOrUpdateBrand(ref brand);
                            Product product = new Product();
                            product.MediaType = mType;
                            product.BrandID = brand.BrandID;
                            product.ProductCode = Utility.IsNullInt(row["ProductCode"]);
                            // The product name comes from the ProdVersionName column, the same
                            // value the version is given below.
                            product.ProductName = Utility.IsNullStr(row["ProdVersionName"]);
                            product.DateAdded = DateTime.Now;
                            // The mapped media code and the row's date are passed along with the
                            // product.
                            RfController.AddOrUpdateProduct(ref product, mCode2, rfDate);
                            ProdVersion prodVersion = new ProdVersion();
                            prodVersion.MediaType = mType;
                            prodVersion.ProdVersionCode = Utility.IsNullInt(row["ProdVersionCode"]);
                            prodVersion.ProdVersionName = Utility.IsNullStr(row["ProdVersionName"]);
                            prodVersion.BrandID = brand.BrandID;
                            // The version is linked to the product only when the product upsert
                            // produced a positive ID; otherwise ProductID stays as the new object
                            // left it.
                            if (product.ProductID > 0)
                                prodVersion.ProductID = product.ProductID;
                            prodVersion.ShortVideo = true;
                            prodVersion.FullVideo = true;

                            // Media file names are built from the version code. For example, code
                            // 1234 gives 1234.wmv for both videos and 1234.wma for the radio and
                            // cable files.
                            prodVersion.ShortVideoFile = prodVersion.ProdVersionCode.ToString() + ".wmv";
                            prodVersion.FullVideoFile = prodVersion.ProdVersionCode.ToString() + ".wmv";
                            prodVersion.RadioFile = prodVersion.ProdVersionCode.ToString() + ".wma";
                            prodVersion.CableFile = prodVersion.ProdVersionCode.ToString() + ".wma";
                            RfController.AddOrUpdateProdVersion(ref prodVersion, mCode2, rfDate);
                            Visibility visibility = new Visibility();
                            visibility.VisibilityCode = Utility.IsNullInt(row["VisibilityCode"]);
                            visibility.VisibilityName = Utility.IsNullStr(row["VisibilityName"]);
                            // Visibility and carrier are passed by value, not by ref. The log
                            // stores their codes taken from the row, not any database ID.
                            RfController.AddOrUpdateVisibility(visibility);
                            Carrier carrier = new Carrier();
                            carrier.CarrierCode = Utility.IsNullInt(row["CarrierCode"]);
                            carrier.CarrierName = Utility.IsNullStr(row["CarrierName"]);
                            RfController.AddOrUpdateCarrier(carrier);

                            // The log row ties the country, the row's date and the unmapped media
                            // code to every ID collected above.
                            OutdoorLog outdoorLog = new OutdoorLog();
                            outdoorLog.CountryID = countryId;
                            outdoorLog.RFDate = rfDate;
                            outdoorLog.MediaCode = mCode;
                            // Each time is stored twice: once as the raw integer and once as a
                            // string built by GetTimeFromNumbers.
                            outdoorLog.TimeStart = Convert.ToInt32(row["TimeStart"]);
                            outdoorLog.TimeEnd = Convert.ToInt32(row["TimeEnd"]);
                            outdoorLog.TimeStartFormatted = Utility.GetTimeFromNumbers(Utility.IsNullStr(row["TimeStart"].ToString(), "000000"));
                            outdoorLog.TimeEndFormatted = Utility.GetTimeFromNumbers(Utility.IsNullStr(row["TimeEnd"].ToString(), "000000"));
                            outdoorLog.Size = Utility.ToInt(row["Size"]);
                            outdoorLog.Quality = Utility.IsNullStr(row["Quality"]);
                            outdoorLog.RealCost = Utility.IsNullDec(row["RealCost"]);
                            outdoorLog.LatLong = Utility.IsNullStr(row["LatLong"]);
                            outdoorLog.NoOfAds = Utility.IsNullInt(row["NoOfAds"]);
                            outdoorLog.TotalAdsInThatLocation = Utility.ToInt(row["TotalAdsInThatLocation"]);
                            outdoorLog.TypeOfAds = Utility.IsNullInt(row["TypeOfAds"]);
                            outdoorLog.BetweenAvenue = Utility.IsNullStr(row["BetweenAvenue"]);
                            outdoorLog.PhotoCode = Utility.IsNullInt(row["PhotoCode"]);
                            outdoorLog.VerificationDate = Utility.IsNullDate(row["VerificationDate"]);
                            outdoorLog.VerificationDesc = Utility.IsNullStr(row["VerificationDesc"]);
                            outdoorLog.CarrierCode = carrier.CarrierCode;
                            outdoorLog.ProductID = Utility.ToInt(product.ProductID);
                            outdoorLog.ProdVersionID = prodVersion.ProdVersionID;
                            outdoorLog.CategoryID = category.CategoryID;
                            outdoorLog.SectorID = sector.SectorID;
                            outdoorLog.SubSectorID = subSector.SubSectorID;
                            outdoorLog.BrandID = brand.BrandID;
                            outdoorLog.AdvertiserID = advertiser.AdvertiserID;
                            outdoorLog.AgencyID = agency.AgencyID;
                            outdoorLog.VisibilityCode = Utility.IsNullInt(row["VisibilityCode"]);
                            outdoorLog.DateAdded = DateTime.Now;
                            outdoorLog.DateModified = DateTime.Now;

                            // If any row's save throws, the loop stops at that row and control
                            // goes to the outer catch.
                            outdoorLog.Save();

                            #endregion
                        }
                        // The delete and all saved rows are committed only when this line is
                        // reached, after the last row.
                        tranScope.Complete();
                    }
                    catch (Exception ex)
                    {
                        // Disposing the scope without Complete rolls back the delete and every
                        // row saved so far, so the stored data is left as it was.
                        tranScope.Dispose();
                        scope.Dispose();
                        errMsg = "<h2>System fails to upload data process</h2>No data uploaded, Please try again.<br>" + ex.Message;
                        return false;
                    }
                }
            }
            #endregion

            #endregion

            // Reached only when the transaction completed without an exception.
            errMsg = "<h2>Data Uploaded Successfully</h2>All data from RF file successfully uploaded";
            return true;
        }

        /// <summary>
        /// Builds the empty typed table whose column order must match the CSV field order, shifted
        /// by one for ID. Reordering, adding or removing a column changes which field fills which
        /// column and the field count UploadRF checks for; the column names must also match those
        /// read in the save loop.
        /// </summary>
        private DataTable GetRFDataTable()
        {
            DataTable d = new DataTable();

            d.Columns.Add("ID", Type.GetType("System.Int32"));
            d.Columns.Add("MediaCode", Type.GetType("System.Int32"));
            d.Columns.Add("RFDate", Type.GetType("System.DateTime"));

            d.Columns.Add("TimeStart", Type.GetType("System.Int32"));
            d.Columns.Add("TimeEnd", Type.GetType("System.Int32"));

            d.Columns.Add("Size", Type.GetType("System.Int32"));

            d.Columns.Add("CarrierCode", Type.GetType("System.Int32"));
            d.Columns.Add("CarrierName", Type.GetType("System.String"));
            d.Columns.Add("Quality", Type.GetType("System.String"));
            d.Columns.Add("RealCost", Type.GetType("System.Decimal"));
            d.Columns.Add("LatLong", Type.GetType("System.String"));
            d.Columns.Add("NoOfAds", Type.GetType("System.Int32"));
            d.Columns.Add("TotalAdsInThatLocation", Type.GetType("System.Int32"));
            d.Columns.Add("TypeOfAds", Type.GetType("System.Int32"));
            d.Columns.Add("VisibilityCode", Type.GetType("System.Int32"));
            d.Columns.Add("VisibilityName", Type.GetType("System.String"));
            d.Columns.Add("VerificationDate", Type.GetType("System.DateTime"));
            d.Columns.Add("VerificationDesc", Type.GetType("System.String"));

            d.Columns.Add("ProdVersionCode", Type.GetType("System.Int32"));
            d.Columns.Add("ProdVersionName", Type.GetType("System.String"));

            d.Columns.Add("ProductCode", Type.GetType("System.Int32"));
            d.Columns.Add("Constant4", Type.GetType("System.String"));

            d.Columns.Add("CategoryCode", Type.GetType("System.Int32"));
            d.Columns.Add("CategoryName", Type.GetType("System.String"));

            d.Columns.Add("SubSectorCode", Type.GetType("System.Int32"));
            d.Columns.Add("SubSectorName", Type.GetType("System.String"));

            d.Columns.Add("SectorCode", Type.GetType("System.Int32"));
            d.Columns.Add("SectorName", Type.GetType("System.String"));

            d.Columns.Add("BetweenAvenue", Type.GetType("System.String"));

            d.Columns.Add("BrandCode", Type.GetType("System.Int32"));
            d.Columns.Add("BrandName", Type.GetType("System.String"));

            d.Columns.Add("AdvertiserCode", Type.GetType("System.Int32"));
            d.Columns.Add("AdvertiserName", Type.GetType("System.String"));

            d.Columns.Add("PhotoCode", Type.GetType("System.Int32"));

            d.Columns.Add("AgencyCode", Type.GetType("System.Int32"));
            d.Columns.Add("AgencyName", Type.GetType("System.String"));

            return d;
        }
    }
}
