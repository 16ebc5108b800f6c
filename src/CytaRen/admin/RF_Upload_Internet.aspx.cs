/*
 * Imports up to seven internet RF CSV files posted from one form into the database. The click
 * handler passes each upload control that has a file name to UploadRF in turn and shows the result
 * in the matching label, in blue or red. UploadRF parses the whole CSV into a typed DataTable
 * built by GetRFDataTable. Inside one transaction per file, it then deletes the existing internet
 * rows for the file's date and the user's country, upserts the lookup records each row refers to,
 * and saves one InternetLog per row. Expected failures return false with an HTML message instead
 * of throwing.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;
using System.Configuration;
using System.Transactions;

using SubSonic;
using LumenWorks.Framework.IO.Csv;
using Calletor;
using CytaRen.Common;

namespace CytaRen.Admin
{
    public partial class RF_Upload_Internet : Calletor.BasePage
    {
        protected void Page_Load(object sender, EventArgs e)
        {
        }

        protected void btnUpload_Click(object sender, EventArgs e)
        {
            string errMsg = "";

            // A slot with an empty file name is skipped and gets its own no-file note. The seven
            // slots are handled independently of each other.
            if (flRF1.PostedFile.FileName.Length > 0)
            {
                // errMsg is reused across slots. UploadRF assigns it on every return path, so the
                // label always shows that file's own outcome.
                lblInfo1.ForeColor = UploadRF(flRF1, out errMsg) ? Color.Blue : Color.Red;
                lblInfo1.Text = errMsg;
            }
            else lblInfo1.Text = "No file selected to upload";

            if (flRF2.PostedFile.FileName.Length > 0)
            {
                lblInfo2.ForeColor = UploadRF(flRF2, out errMsg) ? Color.Blue : Color.Red;
                lblInfo2.Text = errMsg;
            }
            else lblInfo2.Text = "No file selected to upload";

            if (flRF3.PostedFile.FileName.Length > 0)
            {
                lblInfo3.ForeColor = UploadRF(flRF3, out errMsg) ? Color.Blue : Color.Red;
                lblInfo3.Text = errMsg;
            }
            else lblInfo3.Text = "No file selected to upload";

            if (flRF4.PostedFile.FileName.Length > 0)
            {
                lblInfo4.ForeColor = UploadRF(flRF4, out errMsg) ? Color.Blue : Color.Red;
                lblInfo4.Text = errMsg;
            }
            else lblInfo4.Text = "No file selected to upload";

            if (flRF5.PostedFile.FileName.Length > 0)
            {
                lblInfo5.ForeColor = UploadRF(flRF5, out errMsg) ? Color.Blue : Color.Red;
                lblInfo5.Text = errMsg;
            }
            else lblInfo5.Text = "No file selected to upload";

            if (flRF6.PostedFile.FileName.Length > 0)
            {
                lblInfo6.ForeColor = UploadRF(flRF6, out errMsg) ? Color.Blue : Color.Red;
                lblInfo6.Text = errMsg;
            }
            else lblInfo6.Text = "No file selected to upload";

            if (flRF7.PostedFile.FileName.Length > 0)
            {
                lblInfo7.ForeColor = UploadRF(flRF7, out errMsg) ? Color.Blue : Color.Red;
                lblInfo7.Text = errMsg;
            }
            else lblInfo7.Text = "No file selected to upload";



            // All seven result panels are shown and the upload panel is hidden, whatever the
            // outcomes. Skipped slots show their no-file note.
            pnlInfo1.Visible = pnlInfo2.Visible = pnlInfo3.Visible = pnlInfo4.Visible = pnlInfo5.Visible = pnlInfo6.Visible = pnlInfo7.Visible = true;
            pnlUpload.Visible = false;
        }

        private bool UploadRF(FileUpload flRF, out string errMsg)
        {
            // Country of the current user. It scopes the delete of earlier rows and is stamped on
            // every saved log row.
            byte countryID = AppUser.GetCountry();

            StreamReader reader = new StreamReader(flRF.PostedFile.InputStream);

            // The whole stream is read into memory and parsed from a string. The arguments are: no
            // header row, comma delimiter, double-quote quoting, backslash escape, the given
            // character as comment marker, and all values trimmed.
            CsvReader csv = new LumenWorks.Framework.IO.Csv.CsvReader(new StringReader(reader.ReadToEnd()),
                false, ',', '"', '\\', '☺', LumenWorks.Framework.IO.Csv.ValueTrimmingOptions.All);
                
            DataTable dt = GetRFDataTable();

            // GetRFDataTable adds a leading ID column the file does not carry, so the CSV must
            // have one field fewer. The table has 36 columns, so the file must have exactly 35
            // fields, or nothing is read.
            if (csv.FieldCount != (dt.Columns.Count - 1))
            {
                errMsg = "<h2>Upload Failed!!!</h2>Not a valid RF file. Field length is different";
                return false;
            }

            // row and col live outside the try so the error message can say where parsing stopped.
            // Both are 1-based: a bad value in the third field of the second record reports Row:
            // 2, Col: 3.
            int row = 0, col = 0;

            try
            {
                while (csv.ReadNextRecord())
                {
                    row++;
                    DataRow dr = dt.NewRow();
                    // CSV field i goes into table column i + 1, skipping ID. The column's declared
                    // type picks the conversion helper, and ID itself is never filled.
                    for (int i = 0; i < dt.Columns.Count - 1; i++)
                    {
                        col = i + 1;
                        switch (dt.Columns[i + 1].DataType.Name)
                        {
                            case "DateTime":
                                // RFDate is the only DateTime column, so it is the only field
                                // passed through GetDateFromNumber. Its value later decides the
                                // delete and the image file names.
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
                                dr[i + 1] = Utility.IsNullDec(csv[i]);
                                break;
                            // Wide and Length are the Double columns. They go through IsNullDec
                            // just like the Decimal column RealCost.
                            case "Double":
                                dr[i + 1] = Utility.IsNullDec(csv[i]);
                                break;
                        }

                    }
                    dt.Rows.Add(dr);
                }
            }
            catch (Exception ex)
            {
                // A conversion error abandons the whole file before anything touches the database.
                errMsg = "<h2>Upload Failed!!!</h2>Failed to shift data from CSV to DB. CSV Row: " + row + ", Col: " + col + "." + ex.Message;
                return false;
            }



            TransactionOptions transactionOptions = new TransactionOptions();
            // Two-minute limit for the whole file, covering the delete and every row's saves. If
            // the limit is exceeded, the transaction aborts and nothing from this file is kept.
            transactionOptions.Timeout = new TimeSpan(0, 02, 00);
            // Reads inside this transaction use ReadUncommitted, so they may see rows that other
            // sessions have not committed.
            transactionOptions.IsolationLevel = System.Transactions.IsolationLevel.ReadUncommitted;

            // Placeholder far in the future. It is overwritten before any delete runs.
            DateTime rfD = DateTime.Now.AddYears(50);

            // Required makes these statements one ambient transaction. Without Complete a failure
            // rolls all of them back.
            using (TransactionScope tranScope = new TransactionScope(TransactionScopeOption.Required, transactionOptions))
            {
                // The SubSonic calls in this block share one connection, so they all run under the
                // transaction above.
                using (SharedDbConnectionScope connScope = new SharedDbConnectionScope(ConfigurationManager.ConnectionStrings["DBCalletor"].ToString()))
                {
                    //Delete previous data of the same date, if any

                    try
                    {
                        // Only the first data row's RFDate is passed to the delete. An empty file
                        // throws here on Rows[0] and ends with the delete-failure message.
                        rfD = Convert.ToDateTime(dt.Rows[0]["RFDate"]);
                        RfController.DeleteAllInternetByDate(rfD, countryID);
                    }
                    catch
                    {
                        tranScope.Dispose();
                        connScope.Dispose();
                        errMsg = "<h2>Upload Failed!!!</h2>Failed to Delete previous Internet records of same date.";
                        return false;
                    }

                    //Upload all records from RF to DB
                    

                    try
                    {
                        foreach (DataRow dr in dt.Rows)
                        {
                            // Each row's own RFDate is used for its log row and file names.
                            // DateTime.MinValue is the default passed to IsNullDate.
                            rfD = Utility.IsNullDate(dr["RFDate"], DateTime.MinValue);

                            int mediaCode = Utility.IsNullInt(dr["MediaCode"]);
                            // mediaType is derived from the row's media code. The first switch
                            // maps it to the short tag stored on every lookup record: 6 gives "PR"
                            // and 9 gives "IN", and codes not listed leave the tag empty.
                            int mediaType = App.GetMediaTypeCode(mediaCode);
                            string mType = "";
                            switch (mediaType)
                            {
                                case 1: case 3: case 5: mType = "TVCR"; break;
                                case 6: mType = "PR"; break;
                                case 7: mType = "OD"; break;
                                case 8: mType = "NS"; break;
                                case 9: mType = "IN"; break;
                            }

                            // Each lookup object is filled from the row's code and name and
                            // upserted further down. Its ID fields are read only after the
                            // matching AddOrUpdate call, which takes it by ref.
                            Advertiser advertiser = new Calletor.Advertiser();
                            advertiser.MediaType = mType;
                            advertiser.AdvertiserCode = Utility.IsNullInt(dr["AdvertiserCode"]);
                            advertiser.AdvertiserName = Utility.IsNullStr(dr["AdvertiserName"], "");

                            Agency agency = new Calletor.Agency();
                            agency.MediaType = mType;
                            agency.AgencyCode = Utility.IsNullInt(dr["AgencyCode"]);
                            agency.AgencyName = Utility.IsNullStr(dr["AgencyName"], "");

                            Sector sector = new Calletor.Sector();
                            sector.MediaType = mType;
                            sector.SectorCode = Utility.IsNullInt(dr["SectorCode"]);
                            sector.SectorName = Utility.IsNullStr(dr["SectorName"], "");

                            SubSector subSector = new Calletor.SubSector();
                            subSector.MediaType = mType;
                            subSector.SubSectorCode = Utility.IsNullInt(dr["SubSectorCode"]);
                            subSector.SubSectorName = Utility.IsNullStr(dr["SubSectorName"], "");
                            // This early copy of SectorID is overwritten once the sector has been
                            // upserted, because the sector's ID is only read after
                            // AddOrUpdateSector. The same applies to SubSectorID on the category.
                            subSector.SectorID = sector.SectorID;

                            Calletor.Category category = new Calletor.Category();
                            category.MediaType = mType;
                            category.CategoryCode = Utility.IsNullInt(dr["CategoryCode"]);
                            category.CategoryName = Utility.IsNullStr(dr["CategoryName"], "");
                            category.SubSectorID = subSector.SubSectorID;

                            Brand brand = new Calletor.Brand();
                            brand.MediaType = mType;
                            brand.BrandCode = Utility.IsNullInt(dr["BrandCode"]);
                            brand.BrandName = Utility.IsNullStr(dr["BrandName"], "");

                            // Sets the one flag that matches the enum value on all six lookups,
                            // marking them as seen in this medium. A mediaType that matches no
                            // case sets no flag.
                            switch (mediaType)
                            {
                                case (int)Enums.MediaType.TV:
                                    advertiser.Tv = agency.Tv = sector.Tv = subSector.Tv = category.Tv = brand.Tv = true;
                                    break;
                                case (int)Enums.MediaType.RADIO:
                                    advertiser.Rd = agency.Rd = sector.Rd = subSector.Rd = category.Rd = brand.Rd = true;
                                    break;
                                case (int)Enums.MediaType.CABLE:
                                    advertiser.Cb = agency.Cb = sector.Cb = subSector.Cb = category.Cb = brand.Cb = true;
                                    break;
                                case (int)Enums.MediaType.PRESS:
                                    advertiser.Pr = agency.Pr = sector.Pr = subSector.Pr = category.Pr = brand.Pr = true;
                                    break;
                                case (int)Enums.MediaType.OUTDOOR:
                                    advertiser.Od = agency.Od = sector.Od = subSector.Od = category.Od = brand.Od = true;
                                    break;
                                case (int)Enums.MediaType.NEWS:
                                    advertiser.Ns = agency.Ns = sector.Ns = subSector.Ns = category.Ns = brand.Ns = true;
                                    break;
                                case (int)Enums.MediaType.INTERNET:
                                    advertiser.InX = agency.InX = sector.InX = subSector.InX = category.InX = brand.InX = true;
                                    break;                            
                            }                         

                            // Order matters here: sector comes before subsector, and subsector
                            // before category. Each child copies its parent's ID right after the
                            // parent's upsert.
                            RfController.AddOrUpdateAdvertiser(ref advertiser);
                            RfController.AddOrUpdateAgency(ref agency);
                            RfController.AddOrUpdateSector(ref sector);
                            subSector.SectorID = sector.SectorID;
                            RfController.AddOrUpdateSubSector(ref subSector);
                            category.SubSectorID = subSector.SubSectorID;
                            RfController.AddOrUpdateCategory(ref category);
                            RfController.AddOrUpdateBrand(ref brand);

                            // The product is derived from the brand. It takes the brand's code and
                            // name, links by BrandID, and is upserted with the media type and row
                            // date.
                            Product product = new Product();
                            product.MediaType = mType;
                            product.ProductCode = brand.BrandCode;
                            product.ProductName = brand.BrandName;
                            product.BrandID = brand.BrandID;

                            RfController.AddOrUpdateProduct(ref product, mediaType, rfD);


                            ProdVersion prodVersion = new ProdVersion();

                            prodVersion.MediaType = mType;
                            prodVersion.ProdVersionCode = Utility.IsNullInt(dr["ProdVersionCode"]);
                            prodVersion.ProdVersionName = Utility.IsNullStr(dr["ProdVersionName"]);
                            prodVersion.ProductID = product.ProductID;
                            prodVersion.BrandID = product.BrandID;
                            prodVersion.ShortVideo = true;
                            prodVersion.FullVideo = true;
                            // Video and audio file names are built from ProdVersionCode alone; for
                            // example, code 1234 gives 1234.wmv and 1234.wma.
                            prodVersion.ShortVideoFile = prodVersion.ProdVersionCode + ".wmv";
                            prodVersion.FullVideoFile = prodVersion.ProdVersionCode + ".wmv";
                            prodVersion.RadioFile = prodVersion.ProdVersionCode + ".wma";
                            prodVersion.CableFile = prodVersion.ProdVersionCode + ".wma";
                            // The image name is the last two digits of the year, then month, day,
                            // media code and body code, each passed to LPad with width 2, then the
                            // page number with width 3, then .JPG. InternetFile is built the same
                            // way.
                            prodVersion.PressFile = rfD.Year.ToString().Substring(2) + Utility.LPad(rfD.Month.ToString(), "0", 2) + Utility.LPad(rfD.Day.ToString(), "0", 2) + Utility.LPad(Utility.IsNullInt(dr["MediaCode"]).ToString(), "0", 2) + Utility.LPad(Utility.IsNullStr(dr["InternetBodyCode"]), "0", 2) + Utility.LPad(Utility.IsNullStr(dr["PageNumber"]), "0", 3) + ".JPG";
                            prodVersion.InternetFile = rfD.Year.ToString().Substring(2) + Utility.LPad(rfD.Month.ToString(), "0", 2) + Utility.LPad(rfD.Day.ToString(), "0", 2) + Utility.LPad(Utility.IsNullInt(dr["MediaCode"]).ToString(), "0", 2) + Utility.LPad(Utility.IsNullStr(dr["InternetBodyCode"]), "0", 2) + Utility.LPad(Utility.IsNullStr(dr["PageNumber"]), "0", 3) + ".JPG";

                            RfController.AddOrUpdateProdVersion(ref prodVersion, mediaType, rfD);


                            InternetBody iBody = new InternetBody();
                            iBody.InternetBodyCode = Utility.IsNullInt(dr["InternetBodyCode"]);
                            iBody.InternetBodyName = Utility.IsNullStr(dr["InternetBodyName"]);


                            // Body and color lookups are passed by value, not by ref. Only their
                            // codes, taken from the row, are stored on the log.
                            RfController.AddOrUpdateInternetBody(iBody);

                            InternetColor iColor = new InternetColor();
                            iColor.ColorCode = Utility.IsNullInt(dr["ColorCode"]);
                            iColor.ColorName = Utility.IsNullStr(dr["ColorName"]);

                            RfController.AddOrUpdateInternetColor(iColor);


                            // One log row is saved per CSV record. It links to every lookup saved
                            // above by ID and carries the user's country.
                            InternetLog iRf = new InternetLog();

                            iRf.CountryID = countryID;
                            iRf.MediaCode = mediaCode;
                            iRf.RFDate = rfD;
                            // TimeStart and TimeEnd use Convert.ToInt32 directly. Any value it
                            // rejects throws here and rolls back the whole file.
                            iRf.TimeStart = Convert.ToInt32(dr["TimeStart"]);
                            iRf.TimeEnd = Convert.ToInt32(dr["TimeEnd"]);
                            iRf.PageNumber = Utility.IsNullInt(dr["PageNumber"]);
                            iRf.InternetBodyCode = iBody.InternetBodyCode;
                            iRf.Tipology = Utility.IsNullStr(dr["Tipology"]);
                            iRf.RealCost = Utility.IsNullDec(dr["RealCost"]);
                            iRf.Wide = Utility.ToDouble(dr["Wide"]);
                            iRf.PageType = Utility.IsNullInt(dr["PageType"]);
                            iRf.Length = Utility.ToDouble(dr["Length"]);
                            iRf.ClassCode = Utility.IsNullStr(dr["ClassCode"]);
                            iRf.Pages = Utility.ToInt(dr["Pages"]);
                            iRf.Measure = Utility.ToStr(dr["Measure"]);
                            iRf.ColorCode = iColor.ColorCode;

                            iRf.ProductID = prodVersion.ProductID;
                            iRf.ProdVersionID = prodVersion.ProdVersionID;
                            iRf.CategoryID = category.CategoryID;
                            iRf.SectorID = sector.SectorID;
                            iRf.SubSectorID = subSector.SubSectorID;
                            iRf.BrandID = brand.BrandID;
                            iRf.AdvertiserID = advertiser.AdvertiserID;
                            iRf.ImageName = Utility.IsNullStr(dr["ImageName"]);
                            iRf.AgencyID = agency.AgencyID;

                            iRf.DateAdded = DateTime.Now;
                            iRf.DateModified = DateTime.Now;

                            // Each Save runs inside the scope; nothing is committed until Complete
                            // is called after the loop.
                            iRf.Save();


                        }

                        // Complete only marks success. The commit happens when the
                        // TransactionScope is disposed at the end of its using block.
                        tranScope.Complete();
                    }
                    catch (Exception ex)
                    {
                        // Disposing the scope without Complete rolls back every row saved so far.
                        tranScope.Dispose();
                        connScope.Dispose();

                        errMsg = "<h2>System fails to upload data process</h2>No data uploaded, Please try again." + ex.Message;
                        return false;
                    }
                }
            }

            // Reached only after Complete has been called and both scopes have closed.
            errMsg = "<h2>Data Uploaded Successfully</h2>All data from RF file successfully uploaded";
            return true;
        }

        /// <summary>
        /// Column order must match the CSV field order, because fields are mapped by position.
        /// </summary>
        private DataTable GetRFDataTable()
        {
            DataTable dt = new DataTable();

            dt.Columns.Add("ID", System.Type.GetType("System.Int32"));

            //T_NEWSPAPERS
            dt.Columns.Add("MediaCode", System.Type.GetType("System.Int32"));
            dt.Columns.Add("RFDate", System.Type.GetType("System.DateTime"));
            dt.Columns.Add("TimeStart", System.Type.GetType("System.Int32"));
            dt.Columns.Add("TimeEnd", System.Type.GetType("System.Int32"));
            dt.Columns.Add("PageNumber", System.Type.GetType("System.Int32"));
            dt.Columns.Add("InternetBodyCode", System.Type.GetType("System.Int32"));
            dt.Columns.Add("InternetBodyName", System.Type.GetType("System.String"));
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
            dt.Columns.Add("Constant3", System.Type.GetType("System.String"));
            //T_CATEGORIES
            dt.Columns.Add("CategoryCode", System.Type.GetType("System.Int32"));
            dt.Columns.Add("CategoryName", System.Type.GetType("System.String"));
            //T_CATEGORY_CLASS
            dt.Columns.Add("SubSectorCode", System.Type.GetType("System.Int32"));
            dt.Columns.Add("SubSectorName", System.Type.GetType("System.String"));
            //T_CLASSES
            dt.Columns.Add("SectorCode", System.Type.GetType("System.Int32"));
            dt.Columns.Add("SectorName", System.Type.GetType("System.String"));
            dt.Columns.Add("Constant4", System.Type.GetType("System.String"));
            //T_BRANDS
            dt.Columns.Add("BrandCode", System.Type.GetType("System.Int32"));
            dt.Columns.Add("BrandName", System.Type.GetType("System.String"));
            //T_ADVERTISERS
            dt.Columns.Add("AdvertiserCode", System.Type.GetType("System.Int32"));
            dt.Columns.Add("AdvertiserName", System.Type.GetType("System.String"));
            dt.Columns.Add("ImageName", System.Type.GetType("System.String"));
            //T_AGENCIES
            dt.Columns.Add("AgencyCode", System.Type.GetType("System.Int32"));
            dt.Columns.Add("AgencyName", System.Type.GetType("System.String"));

            return dt;
        }

    }
}
