/*
 * Uploads up to seven news RF CSV files for the user's country. Each chosen file is parsed into
 * the typed table from GetRFDataTable, with the CSV fields filling every column after the first.
 * Inside one transaction on a shared connection, the existing news for the file's date is deleted.
 * For each row, the sector, subsector, category, product and news section are then added or
 * updated before a NewsLog is saved. Each file's outcome is written as HTML into its own label.
 */
using System;
using System.Data;
using System.Configuration;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

using System.Transactions;
using System.IO;

using SubSonic;
using CytaRen.Common;
using Calletor;
using Calletor.JSONModels;

using LumenWorks.Framework.IO.Csv;

namespace CytaRen.Admin
{
	public partial class RF_Upload_News : Calletor.BasePage
	{
		protected void Page_Load(object sender, EventArgs e)
		{
		}

		void ManagePost()
		{
		}


		/// <summary>
		/// The seven inputs are handled one after another and independently. Each UploadRF call has
		/// its own transaction, so a failed file does not undo a file already saved. A label turns
		/// blue on success and red on failure, and an empty input only gets a notice.
		/// </summary>
		protected void btnUpload_Click(object sender, EventArgs e)
		{
			string errMsg = "";
			string errMsg1 = errMsg, errMsg2 = errMsg, errMsg3 = errMsg, errMsg4 = errMsg, errMsg5 = errMsg, errMsg6 = errMsg, errMsg7 = errMsg;

			if (flRF1.PostedFile.FileName.Length > 0)
			{
				lblInfo1.ForeColor = (UploadRF(flRF1, out errMsg1) ? System.Drawing.Color.Blue : System.Drawing.Color.Red);
				lblInfo1.Text = errMsg1;
			}
			else
				lblInfo1.Text = "No file selected to upload";

			if (flRF2.PostedFile.FileName.Length > 0)
			{
				lblInfo2.ForeColor = (UploadRF(flRF2, out errMsg2) ? System.Drawing.Color.Blue : System.Drawing.Color.Red);
				lblInfo2.Text = errMsg2;
			}
			else
				lblInfo2.Text = "No file selected to upload";

			if (flRF3.PostedFile.FileName.Length > 0)
			{
				lblInfo3.ForeColor = (UploadRF(flRF3, out errMsg3) ? System.Drawing.Color.Blue : System.Drawing.Color.Red);
				lblInfo3.Text = errMsg3;
			}
			else
				lblInfo3.Text = "No file selected to upload";

			if (flRF4.PostedFile.FileName.Length > 0)
			{
				lblInfo4.ForeColor = (UploadRF(flRF4, out errMsg4) ? System.Drawing.Color.Blue : System.Drawing.Color.Red);
				lblInfo4.Text = errMsg4;
			}
			else
				lblInfo4.Text = "No file selected to upload";

			if (flRF5.PostedFile.FileName.Length > 0)
			{
				lblInfo5.ForeColor = (UploadRF(flRF5, out errMsg5) ? System.Drawing.Color.Blue : System.Drawing.Color.Red);
				lblInfo5.Text = errMsg5;
			}
			else
				lblInfo5.Text = "No file selected to upload";

			if (flRF6.PostedFile.FileName.Length > 0)
			{
				lblInfo6.ForeColor = (UploadRF(flRF6, out errMsg6) ? System.Drawing.Color.Blue : System.Drawing.Color.Red);
				lblInfo6.Text = errMsg6;
			}
			else
				lblInfo6.Text = "No file selected to upload";

			if (flRF7.PostedFile.FileName.Length > 0)
			{
				lblInfo7.ForeColor = (UploadRF(flRF7, out errMsg7) ? System.Drawing.Color.Blue : System.Drawing.Color.Red);
				lblInfo7.Text = errMsg7;
			}
			else
				lblInfo7.Text = "No file selected to upload";

			// After any upload attempt the form is hidden and all seven result panels are shown,
			// including those for inputs that were left empty.
			pnlInfo1.Visible = pnlInfo2.Visible = pnlInfo3.Visible = pnlInfo4.Visible = pnlInfo5.Visible = pnlInfo6.Visible = pnlInfo7.Visible = true;
			pnlUpload.Visible = false;
		}

		bool UploadRF(FileUpload flRF, out string errMsg)
		{
			// Every row of this file is stored under the uploading user's country.
			byte countryID = AppUser.GetCountry();

			// Read File
			StreamReader sr = new StreamReader(flRF.PostedFile.InputStream);

			// The whole stream is read into a string first. With headers off, the first line is
			// taken as data. Fields are split on commas, quoted with double quotes and escaped
			// with a backslash, and values are trimmed.
			var csv = new CsvReader(new StringReader(sr.ReadToEnd()), false, ',', '"', '\\', '☺', ValueTrimmingOptions.All);

			DataTable dt = GetRFDataTable();

			//check length
			if (csv.FieldCount != dt.Columns.Count - 1)
			{
				errMsg = "<h2>Upload Failed!!!</h2>Not a valid NEWS RF file. Field length is different";
				return false;
			}

			// Kept outside the loop so the error message can report where parsing stopped.
			int rowID = 0, colID = 0;
			try
			{
				while (csv.ReadNextRecord())
				{
					// rowID is 1-based. colID is the table column index, which is also the 1-based
					// CSV field number. For example, a bad third field in the second record
					// reports Row: 2, Col: 3.
					rowID++;

					DataRow dr = dt.NewRow();
					for (int i = 0; i < dt.Columns.Count - 1; i++)
					{
						colID = i + 1;
						// CSV field i goes into table column i + 1 and is converted by that
						// column's type. Date fields pass through GetDateFromNumber first, and a
						// type with no case leaves the cell unset.
						switch (dt.Columns[i + 1].DataType.Name)
						{
							case "DateTime": dr[i + 1] = Utility.IsNullDate(Utility.GetDateFromNumber(csv[i].ToString())); break;
							case "Int32": dr[i + 1] = Utility.IsNullInt(csv[i]); break;
							case "String": dr[i + 1] = Utility.IsNullStr(csv[i]); break;
							case "Boolean": dr[i + 1] = Utility.IsNullBool(csv[i]); break;
							case "Decimal": dr[i + 1] = Utility.IsNullDec(csv[i]); break;
							case "Double": dr[i + 1] = Utility.IsNullDec(csv[i]); break;
							default: break;
						}
					}
					dt.Rows.Add(dr);
				}
			}
			catch (Exception e)
			{
				// Any parse error stops the file before the database is touched.
				errMsg = string.Format("<h2>Upload Failed!!!</h2>Failed to shift data from CSV to DB. CSV Row: {0}, Col: {1}.{2}", rowID, colID, e.Message);
				return false;
			}


			// Upload the File
			TransactionOptions transOptions = new TransactionOptions();
			// The scope is given two minutes.
			transOptions.Timeout = new TimeSpan(0, 2, 0);
			// The scope is created with Required, so the deletes and saves below are part of
			// one ambient transaction. The timeout and isolation level given here are applied
			// to them.
			transOptions.IsolationLevel = System.Transactions.IsolationLevel.ReadUncommitted;

			// Overwritten from the first data row before any delete or save uses it.
			DateTime rfDate = DateTime.Now.AddYears(50);
			using (TransactionScope scope = new TransactionScope(TransactionScopeOption.Required, transOptions))
			{
				// SubSonic's shared connection scope makes every query below use this one
				// DBCalletor connection inside the transaction.
				using (SharedDbConnectionScope connScope = new SharedDbConnectionScope(System.Configuration.ConfigurationManager.ConnectionStrings["DBCalletor"].ToString()))
				{
					try
					{
						// If the file has no data rows, dt.Rows[0] throws, so the upload ends here
						// with the delete-failure message.
						try
						{
							// NewsRF file contains only one stored date! take it
							rfDate = Convert.ToDateTime(dt.Rows[0]["RFDate"]);

							//delete this date's records first
							RfController.DeleteAllNewsByDate(rfDate, countryID);
						}
						catch
						{
							// Disposing the scope without Complete rolls back anything already
							// done in it.
							scope.Dispose();
							connScope.Dispose();
							errMsg = "<h2>Upload Failed!!!</h2>Failed to Delete previous Commercial records of same date.";

							return false;
						}


						//news
						foreach (DataRow dr in dt.Rows)
						{
							// Each row uses its own RFDate, and a missing one becomes
							// DateTime.MinValue.
							rfDate = Utility.IsNullDate(dr["RFDate"], DateTime.MinValue);

							// File media codes are offset by 10000 before the lookup; for example,
							// 25 in the file becomes 10025.
							int mediaCode = 10000 + Utility.IsNullInt(dr["MediaCode"]);
							int mediaTypeCode = App.GetMediaTypeCode(mediaCode);
							string mediaType = "";
							// Codes 1, 3 and 5 share the TVCR type, and any code not listed leaves
							// the type empty.
							switch (mediaTypeCode)
							{
								case 1: case 3: case 5: mediaType = "TVCR"; break;
								case 6: mediaType = "PR"; break;
								case 7: mediaType = "OD"; break;
								case 8: mediaType = "NS"; break;
							}

							Sector objSector = new Sector();
							objSector.MediaType = mediaType;
							objSector.SectorCode = Utility.IsNullInt(dr["SectorCode"]);
							objSector.SectorName = Utility.IsNullStr(dr["SectorName"], "");
							SubSector objSubSec = new SubSector();
							objSubSec.MediaType = mediaType;
							objSubSec.SubSectorCode = Utility.IsNullInt(dr["SubSectorCode"]);
							objSubSec.SubSectorName = Utility.IsNullStr(dr["SubSectorName"], "");
							// The IDs set here are replaced below. Each AddOrUpdate call fills the
							// ID by ref, and the next level copies it, so sector must come before
							// subsector and subsector before category.
							objSubSec.SectorID = objSector.SectorID;
							Category objCat = new Category();
							objCat.MediaType = mediaType;
							objCat.CategoryCode = Utility.IsNullInt(dr["CategoryCode"]);
							objCat.CategoryName = Utility.IsNullStr(dr["CategoryName"], "");
							objCat.SubSectorID = objSubSec.SubSectorID;
							// Sets the same one flag on sector, subsector and category to match
							// the media type code, and none for other codes.
							switch (mediaTypeCode)
							{
								case 1: objSector.Tv = objSubSec.Tv = objCat.Tv = true; break;
								case 3: objSector.Rd = objSubSec.Rd = objCat.Rd = true; break;
								case 5: objSector.Cb = objSubSec.Cb = objCat.Cb = true; break;
								case 6: objSector.Pr = objSubSec.Pr = objCat.Pr = true; break;
								case 7: objSector.Od = objSubSec.Od = objCat.Od = true; break;
								case 8: objSector.Ns = objSubSec.Ns = objCat.Ns = true; break;
							}
							RfController.AddOrUpdateSector(ref objSector);
							objSubSec.SectorID = objSector.SectorID;
							RfController.AddOrUpdateSubSector(ref objSubSec);
							objCat.SubSectorID = objSubSec.SubSectorID;
							RfController.AddOrUpdateCategory(ref objCat);

							Product objProduct = new Product();
							objProduct.MediaType = mediaType;
							objProduct.ProductCode = Utility.IsNullInt(dr["ProductCode"]);
							objProduct.ProductName = Utility.IsNullStr(dr["ProductName"]);
							objProduct.DateAdded = DateTime.Now;
							RfController.AddOrUpdateProduct(ref objProduct, mediaTypeCode, rfDate);

							// A section is looked up by SectionCode, and SectionID 0 means none
							// was found. Only then is a new one added, so the name of an existing
							// section is left unchanged.
							NewsSection objSection = new NewsSection(NewsSection.Columns.SectionCode, Utility.IsNullInt(dr["SectionCode"]));
							if (objSection.SectionID == 0)
							{
								objSection = new NewsSection();
								objSection.SectionCode = Utility.IsNullInt(dr["SectionCode"]);
								objSection.SectionName = Utility.IsNullStr(dr["SectionName"]);
								objSection.DateAdded = DateTime.Now;
								RfController.AddOrUpdateNewsSection(objSection);
							}

							// Links the row to the IDs produced by the add-or-update calls above,
							// so it must be built after them.
							NewsLog objCommLog = new NewsLog();
							objCommLog.MediaTypeCode = (byte)mediaTypeCode;
							objCommLog.CountryID = countryID;
							objCommLog.RFDate = rfDate;
							objCommLog.MediaCode = mediaCode;
							objCommLog.SectionCode = objSection.SectionCode;
							objCommLog.PageNumber = Utility.ToInt(dr["PageNumber"]);
							objCommLog.NewsTypeCode = Utility.ToByte(dr["NewsTypeCode"]);
							objCommLog.NewsTypeName = Utility.ToStr(dr["NewsTypeName"]);
							objCommLog.NewsTitle = Utility.ToStr(dr["NewsTitle"]);
							objCommLog.ProductID = objProduct.ProductID;
							objCommLog.CategoryID = objCat.CategoryID;
							objCommLog.SectorID = objSector.SectorID;
							objCommLog.SubSectorID = objSubSec.SubSectorID;
							objCommLog.NewsLink = Utility.ToStr(dr["NewsLink"]);
							objCommLog.NewsMediaType = Utility.ToStr(dr["NewsMediaType"]);
							objCommLog.CropPicture = Utility.ToStr(dr["CropPicture"]);
							objCommLog.FullPagePicture = Utility.ToStr(dr["FullPagePicture"]);
							objCommLog.ColumnSize = Utility.ToInt(dr["ColumnSize"]);
							objCommLog.InchesSize = Utility.ToInt(dr["InchesSize"]);
							objCommLog.RealCost = Utility.IsNullDec(dr["RealCost"]);
							objCommLog.PDFName = Utility.IsNullStr(dr["PDFName"]);
							objCommLog.DateAdded = DateTime.Now;
							objCommLog.DateModified = DateTime.Now;
							// Each row is saved on its own. If row n fails, the transaction is not
							// completed and the whole upload is rolled back.
							objCommLog.Save();
						}

						// Reached only after every row is saved, so the delete and all inserts
						// commit together.
						scope.Complete();
					}
					catch (Exception ex)
					{
						// Any error in the delete or the row loop rolls everything back, and the
						// message carries the exception text.
						scope.Dispose();
						connScope.Dispose();
						errMsg = "<h2>System fails to upload data process</h2>No data uploaded, Please try again.<br>" + ex.Message;
						return false;
					}
				}
			}

			errMsg = "<h2>Data Uploaded Successfully</h2>All data from RF file successfully uploaded";
			return true;
		}

		/// <summary>
		/// Column order must match the CSV field order shifted by one, because ID at index 0 has no
		/// field. MediaName, Constant5 and the Empty columns are read but never copied into
		/// NewsLog.
		/// </summary>
		private DataTable GetRFDataTable()
		{
			DataTable dt = new DataTable();
			dt.Columns.Add("ID", Type.GetType("System.Int32"));
			dt.Columns.Add("MediaCode", Type.GetType("System.Int32"));
			dt.Columns.Add("RFDate", Type.GetType("System.DateTime"));
			dt.Columns.Add("MediaName", Type.GetType("System.String"));
			dt.Columns.Add("SectionCode", Type.GetType("System.Int32"));
			dt.Columns.Add("SectionName", Type.GetType("System.String"));
			dt.Columns.Add("PageNumber", Type.GetType("System.Int32"));
			dt.Columns.Add("NewsTypeCode", Type.GetType("System.Int32"));
			dt.Columns.Add("NewsTypeName", Type.GetType("System.String"));
			dt.Columns.Add("NewsTitle", Type.GetType("System.String"));
			dt.Columns.Add("Empty1", Type.GetType("System.String"));
			dt.Columns.Add("ProductCode", Type.GetType("System.Int32"));
			dt.Columns.Add("ProductName", Type.GetType("System.String"));
			dt.Columns.Add("Empty2", Type.GetType("System.String"));
			dt.Columns.Add("Empty3", Type.GetType("System.String"));
			dt.Columns.Add("Empty4", Type.GetType("System.String"));
			dt.Columns.Add("Empty5", Type.GetType("System.String"));
			dt.Columns.Add("SectorCode", Type.GetType("System.Int32"));
			dt.Columns.Add("SectorName", Type.GetType("System.String"));
			dt.Columns.Add("SubSectorCode", Type.GetType("System.Int32"));
			dt.Columns.Add("SubSectorName", Type.GetType("System.String"));
			dt.Columns.Add("CategoryCode", Type.GetType("System.Int32"));
			dt.Columns.Add("CategoryName", Type.GetType("System.String"));
			dt.Columns.Add("NewsLink", Type.GetType("System.String"));
			dt.Columns.Add("Constant5", Type.GetType("System.String"));
			dt.Columns.Add("NewsMediaType", Type.GetType("System.String"));
			dt.Columns.Add("CropPicture", Type.GetType("System.String"));
			dt.Columns.Add("FullPagePicture", Type.GetType("System.String"));
			dt.Columns.Add("Empty6", Type.GetType("System.String"));
			dt.Columns.Add("ColumnSize", Type.GetType("System.Int32"));
			dt.Columns.Add("InchesSize", Type.GetType("System.Int32"));
			dt.Columns.Add("RealCost", Type.GetType("System.Decimal"));
			dt.Columns.Add("PDFName", Type.GetType("System.String"));
			dt.Columns.Add("Empty7", Type.GetType("System.String"));
			dt.Columns.Add("Empty8", Type.GetType("System.String"));
			dt.Columns.Add("Empty9", Type.GetType("System.String"));
			return dt;
		}
	}
}
