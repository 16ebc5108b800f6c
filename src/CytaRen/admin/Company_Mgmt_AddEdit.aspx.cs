/*
 * Backs an admin page that adds, edits and deletes a company record together with its category,
 * commercial-category, module and advertiser links, logo and one login account with the "company"
 * role. The ids of the chosen categories live across postbacks in two session DataTables and two
 * comma-separated session strings. The grids' NeedDataSource handlers split those strings into the
 * three fields below, and their ItemDataBound handlers then mark the matching rows as selected.
 * Add and Update write the company and its link rows inside one TransactionScope: they first
 * delete every existing link row for the company and then insert the current selections. The login
 * account is created or updated afterwards, outside that transaction.
 */
using System;
using System.Collections;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using CytaRen.Common;
using Calletor;
using SubSonic;
using Telerik.Web.UI;
using Telerik.Web.UI.GridExcelBuilder;
using System.Drawing;
using System.Transactions;

namespace CytaRen.Admin
{
    public partial class Company_Mgmt_AddEdit : Calletor.BasePage
    {
        /// <summary>
        /// Category ids from Session["CalSelValues"], split in radGridCats_NeedDataSource and read
        /// during that grid's ItemDataBound; the value does not outlive the current request.
        /// </summary>
        private string[] StrSplitted = null;
        /// <summary>
        /// Same role as StrSplitted, filled from Session["CalNewSelValues"] for radGridNewCats.
        /// </summary>
        private string[] StrNewSplitted = null;
        /// <summary>
        /// Read by radGridAdvertiser_ItemDataBound to preselect advertiser rows by AdvertiserID.
        /// </summary>
        private string[] StrAdverSplitted = null;
                
        protected void Page_Load(object sender, EventArgs e)
        {   
            // Session state is set up only on the first GET, so postbacks keep the selections
            // built so far. Opening the page again resets them.
            if (!IsPostBack)
            {
                Utility.AddDateControlToPage(this.Page);

                // Holds the categories chosen for the company (code, name, id). Add and Update
                // later read this table to insert one CompanyCategory row per row here.
                DataTable dtCat = new DataTable(); //Company categories
                dtCat.Columns.Add("CategoryCode", System.Type.GetType("System.String"));
                dtCat.Columns.Add("CategoryName", System.Type.GetType("System.String"));
                dtCat.Columns.Add("CategoryID", System.Type.GetType("System.String"));
                dtCat.Clear();
                Session["CurDtSalCats_CompMgmtPage"] = dtCat;

                //For New Category selected
                DataTable dtNewCat = new DataTable(); 
                // Parallel table for the commercial categories, consumed by the
                // CompanyNewCommercialCategory inserts.
                dtNewCat.Columns.Add("CategoryCode", System.Type.GetType("System.String"));
                dtNewCat.Columns.Add("CategoryName", System.Type.GetType("System.String"));
                dtNewCat.Columns.Add("CategoryID", System.Type.GetType("System.String"));
                dtNewCat.Clear();
                Session["CurDtSalNewCats_CompMgmtPage"] = dtNewCat;

                // Comma-separated id lists with a trailing comma, such as "5,12,". Empty means no
                // grid row is preselected.
                Session["CalSelValues"] = "";
                Session["CalNewSelValues"] = "";
                Session["AdverSelValues"] = "";
                
                //The checkboxes
                FillModules();
                // The lists must be bound before DoEdit runs, because DoEdit selects items in them
                // by value or text.
                FillPriceKeys();
                FillNewsTemplates();

                // A missing or "0" cid query value opens the page in add mode. Any other value is
                // taken as the company key to load.
                string cid = Utility.GetRequestedVal("cid", "0");
                if (cid == "0")
                {
                    //The default form mode at start
                    hdnFormMode.Value = "add";
                    // hdnFormMode and hdnCurPkId carry the mode and the key across postbacks. The
                    // click handlers test them before acting.
                    hdnCurPkId.Value = "0";
                }
                else
                {
                    // DoEdit reads hdnCurPkId, so it has to be set first.
                    hdnFormMode.Value = "edit";
                    hdnCurPkId.Value = cid;

                    //Edit the selected record
                    DoEdit();
                }
            }

            // Page_Load runs before the postback event handlers, so the messages are cleared here
            // and a handler can still set a new one. The handlers that switch mode call
            // SetCrudButtons again for the same reason.
            lblMsg.Text = lblMsg_top.Text = "";

            //Show/Hide Crud Buttons
            SetCrudButtons();
        }

        #region FillModules()
        /// <summary>
        /// The placeholder item has value "", which Add and Update save as a null NewsTemplateID.
        /// </summary>
        void FillNewsTemplates()
        {
            IDataReader dr =
               (IDataReader)new Select().From(NewsTemplate.Schema)
               .ExecuteReader();
            lstNewsTemplate.DataSource = dr;
            lstNewsTemplate.DataBind();
            dr.Close();
            lstNewsTemplate.Items.Insert(0, new ListItem("- SELECT -", ""));
        }
        /// <summary>
        /// The visible KeyName text is what gets saved: Add and Update parse SelectedItem.Text as
        /// the price, and DoEdit selects by text. Values are ordered by the ValueX column.
        /// </summary>
        void FillPriceKeys()
        {
            //fill the type combo
            DataTable dt = new Select("KeyName, Value, AppSettingID").From(AppSetting.Schema)
                .Where(AppSetting.Columns.MasterKey).IsEqualTo("PricePerSecond")
                .OrderAsc(AppSetting.Columns.ValueX)
                .ExecuteDataSet().Tables[0];

            lstPriceKey.DataSource = dt;
            lstPriceKey.DataBind();
            // The placeholder has value "0". Its text is what Tofloat would receive if it stayed
            // selected.
            lstPriceKey.Items.Insert(0, new ListItem("- select -", "0"));
        }
        /// <summary>
        /// Fills the module checkboxes, ordered by ModuleName, and the advertiser checkboxes from
        /// the AdvertiserForAdmin stored procedure.
        /// </summary>
        void FillModules()
        {
            Calletor.ModuleXCollection oModules = new Calletor.ModuleXCollection();
            oModules.Load().OrderByAsc("ModuleName");
            this.lstModules.DataSource = oModules;
            this.lstModules.DataBind();

            DataTable dtAdver = SPs.AdvertiserForAdmin().GetDataSet().Tables[0];
            this.lstchkAdvertiser.DataSource = dtAdver;
            this.lstchkAdvertiser.DataBind();
        }
        #endregion
               
		#region "MAIN GRID -> radGardCalender"
        /// <summary>
        /// Marks a row as selected when its CategoryID appears in StrSplitted. The trailing empty
        /// entry left by the final comma never matches.
        /// </summary>
        protected void radGridCats_ItemDataBound(object sender, GridItemEventArgs e)
        {
            if (e.Item is GridDataItem)
            {
                GridDataItem item = (GridDataItem)e.Item;                
                if (StrSplitted!=null)
                    foreach (string sp in StrSplitted)
                        if (sp == item.GetDataKeyValue("CategoryID").ToString())
                            item.Selected = true;

            }
        }

        /// <summary>
        /// Loads every category, reduces it to distinct code/name/id/sector rows, and then
        /// collapses rows that share code, name and sector. It also splits the stored selection so
        /// that ItemDataBound can preselect rows.
        /// </summary>
        protected void radGridCats_NeedDataSource(object source, GridNeedDataSourceEventArgs e)
        {
            DataTable dt = new Select()
               .From(VCategory.Schema)               
               .OrderAsc("CategoryName")
               .ExecuteDataSet().Tables[0];
           
            DataView view = dt.DefaultView;            
            DataTable sortedDT = new DataTable();
            // ToTable(true, ...) drops rows that are identical in all four columns. Rows that
            // differ only in CategoryID survive this step and are handled by RemoveDuplicates.
            sortedDT = view.ToTable(true, new string[] { "CategoryCode", "CategoryName", "CategoryID", "SectorName" });
            // CategoryID is left out of the key, so two rows with the same code, name and sector
            // but different ids count as duplicates. Only the first one kept in order stays in the
            // grid.
            DataColumn[] keyColumns = new DataColumn[] { sortedDT.Columns["CategoryCode"], sortedDT.Columns["CategoryName"], sortedDT.Columns["SectorName"] };

            sortedDT = RemoveDuplicates(sortedDT, keyColumns);
                        
            radGridCats.DataSource = sortedDT;

            // Runs on every data-source request, so the preselection follows the latest session
            // string, including ids loaded by DoEdit or removed by DelSelCatCode.
            if (!string.IsNullOrEmpty(Session["CalSelValues"].ToString()))
                StrSplitted  =  Session["CalSelValues"].ToString().Split(',');

        }

        /// <summary>
        /// Like radGridCats_NeedDataSource, but limited to the TV, PR and RD media types with their
        /// flag columns, with TVCR rows filtered out afterwards.
        /// </summary>
        protected void radGridNewCats_NeedDataSource(object source, GridNeedDataSourceEventArgs e)
        {
            ArrayList alCND = new ArrayList();
            alCND.Clear();
            alCND.Add("TV");
            alCND.Add("PR");
            alCND.Add("RD");

            DataTable dt = new Select()
               .From(VCategory.Schema)
               .Where(VCategory.Columns.MediaType).In(alCND)
               .And(VCategory.Columns.Tv).IsEqualTo(1)
               .Or(VCategory.Columns.Pr).IsEqualTo(1)
               .Or(VCategory.Columns.Rd).IsEqualTo(1)
               .OrderAsc("CategoryName")
               .ExecuteDataSet().Tables[0];

            var view = dt.DefaultView;
            // The filter is applied to the view before ToTable, so TVCR rows never reach the grid.
            view.RowFilter = "MediaType <> 'TVCR'";           
            
            DataTable sortedDT = new DataTable();
            sortedDT = view.ToTable(true, new string[] { "CategoryCode", "CategoryName", "CategoryID", "SectorName" });
            DataColumn[] keyColumns = new DataColumn[] { sortedDT.Columns["CategoryCode"], sortedDT.Columns["CategoryName"], sortedDT.Columns["SectorName"] };

            sortedDT = RemoveDuplicates(sortedDT, keyColumns);
            
            radGridNewCats.DataSource = sortedDT;

            // Feeds StrNewSplitted for radGridNewCats_ItemDataBound.
            if (!string.IsNullOrEmpty(Session["CalNewSelValues"].ToString()))
                StrNewSplitted = Session["CalNewSelValues"].ToString().Split(',');

        }
            
        /// <summary>
        /// Keeps the first row of each group of rows that match on keyColumns. It removes the later
        /// ones in place and returns the same table.
        /// </summary>
        private DataTable RemoveDuplicates(DataTable tbl, DataColumn[] keyColumns)
        {
            // The index advances only when no duplicates were removed. After a removal the same
            // row is checked again and finds none. Example: rows A, B, A2 with A2 matching A →
            // pass 1 removes A2, pass 2 on A finds nothing, index moves on to B.
            for (int sourceNdx = 0; sourceNdx < tbl.Rows.Count; )
            {                
                DataRow[] dupRows = FindDups(tbl, sourceNdx, keyColumns);
                if (dupRows.Length > 0)
                {
                    foreach (DataRow duprow in dupRows)
                        tbl.Rows.Remove(duprow);
                }
                else
                    sourceNdx++;
            }
            return tbl;
        }
        /// <summary>
        /// Compares only rows after sourceNdx, so earlier rows, which are already deduplicated, are
        /// never removed here.
        /// </summary>
        private static DataRow[] FindDups(DataTable tbl, int sourceNdx, DataColumn[] keyColumns)
        {
            ArrayList dups = new ArrayList();
            DataRow sourceRow = tbl.Rows[sourceNdx];
            for (int targetNDx = sourceNdx + 1; targetNDx < tbl.Rows.Count; targetNDx++)
            {
                DataRow targetRow = tbl.Rows[targetNDx];
                if (IsDup(sourceRow, targetRow, keyColumns))
                    dups.Add(targetRow);
            }
            return (DataRow[])dups.ToArray(typeof(DataRow));
        }

        /// <summary>
        /// True only when every key column is equal under object.Equals. An empty keyColumns array
        /// yields true for every pair.
        /// </summary>
        private static bool IsDup(DataRow sourceRow, DataRow targetRow, DataColumn[] keyColumns)
        {
            bool duplicate = true;
            foreach (DataColumn col in keyColumns)
            {
                // Two DBNull values compare equal here, so null keys group together.
                duplicate = duplicate && sourceRow[col].Equals(targetRow[col]);
                if (!duplicate)
                    break;
            }
            return duplicate;
        }

        protected void radGridNewCats_ItemDataBound(object sender, GridItemEventArgs e)
        {
            if (e.Item is GridDataItem)
            {
                GridDataItem item = (GridDataItem)e.Item;
                if (StrNewSplitted != null)
                    foreach (string sp in StrNewSplitted)
                        if (sp == item.GetDataKeyValue("CategoryID").ToString())
                            item.Selected = true;

            }
        }
        /// <summary>
        /// Same preselection pattern for the advertiser grid, keyed by AdvertiserID.
        /// </summary>
        protected void radGridAdvertiser_ItemDataBound(object sender, GridItemEventArgs e)
        {
            if (e.Item is GridDataItem)
            {
                GridDataItem item = (GridDataItem)e.Item;
                if (StrAdverSplitted != null)
                    foreach (string sp in StrAdverSplitted)
                        if (sp == item.GetDataKeyValue("AdvertiserID").ToString())
                            item.Selected = true;

            }
        }
        #endregion

        #region "NEW, EDIT, SAVE, DELETE, CANCEL"
        /// <summary>
        /// Loads the company whose key is in hdnCurPkId into the form. It rebuilds both session
        /// category tables and id strings from the stored link rows, and checks the stored modules
        /// and advertisers.
        /// </summary>
        protected void DoEdit()
        {
            #region Company
            Calletor.Company matchObj = new Calletor.Company(hdnCurPkId.Value);
            tbCompanyName.Text = matchObj.CompanyName;
            // Shows the thumbnail from the "tn" subfolder.
            imgLog.ImageUrl = "../images/companies/tn/" + matchObj.Logo;
            tbValidFrom.Text = Utility.ToDateTime(matchObj.ValidFrom).ToShortDateString();
            tbValidTo.Text = Utility.ToDateTime(matchObj.ValidTo).ToShortDateString();
            tbCredits.Text = Utility.ToInt(matchObj.Credits).ToString();
            Utility.SelectListItemByText(lstPriceKey, matchObj.PricePerSecond.ToString());
            Utility.SelectListItem(lstNewsTemplate, matchObj.NewsTemplateID.ToString());
            chkUnlimitedCredits.Checked = matchObj.UnlimitedCredits;            
            tbCredits.Enabled = !chkUnlimitedCredits.Checked;
            // Replaces the value set a few lines above: unlimited companies show 9999999, the same
            // figure unlimitedCredits_CheckChanged uses.
            tbCredits.Text = chkUnlimitedCredits.Checked ? "9999999" : matchObj.Credits.ToString();
            chkAcitve.Checked = matchObj.Active;
            chkNoSummary.Checked = Convert.ToBoolean(matchObj.NoSummary);
            chkUnlimitedCategories.Checked = matchObj.UnlimitedCategories;
            // A company with unlimited categories hides the picker grid, as
            // chkUnlimitedCategories_CheckChanged does.
            radGridCats.Visible  = !matchObj.UnlimitedCategories;
            chkUnlimitedNewCategories.Checked = matchObj.UnlimitedCommercialCategories;
            radGridNewCats.Visible = !matchObj.UnlimitedCommercialCategories;
            #endregion

            #region Categories - Load the categories-modules-advertisers control with current record's data
            CompanyCategoryCollection collCats = matchObj.CompanyCategoryRecords();

            DataTable dt;
            // The session table is cleared and refilled rather than replaced, so its three string
            // columns stay as Page_Load defined them.
            dt = (DataTable)Session["CurDtSalCats_CompMgmtPage"];
            dt.Rows.Clear();
            foreach (CompanyCategory item in collCats)
            {
                DataRow dr = dt.NewRow();
                dr["CategoryCode"] = item.Category.CategoryCode;
                dr["CategoryName"] = item.Category.CategoryName;
                // The CategoryID column gets the link row's CategoryCode, the id that Add and
                // Update write back into CompanyCategory.CategoryCode.
                dr["CategoryID"] = item.CategoryCode;
                dt.Rows.Add(dr);
                // Appends to whatever the string already holds, so each id ends with a comma: ids
                // 5 and 12 give "5,12,".
                Session["CalSelValues"] += item.CategoryCode + ",";
            }
            rptSelCats.DataSource = dt;
            rptSelCats.DataBind();
            Session["CurDtSalCats_CompMgmtPage"] = dt;

            #endregion

            #region New Categories - Load the categories-modules-advertisers control with current record's data
            CompanyNewCommercialCategoryCollection collNewCats = matchObj.CompanyNewCommercialCategoryRecords();

            DataTable dtNewCat;
            dtNewCat = (DataTable)Session["CurDtSalNewCats_CompMgmtPage"];
            dtNewCat.Rows.Clear();
            foreach (CompanyNewCommercialCategory item in collNewCats)
            {
                DataRow dr = dtNewCat.NewRow();
                dr["CategoryCode"] = item.Category.CategoryCode;
                dr["CategoryName"] = item.Category.CategoryName;
                // The CategoryID column stores NewCommercialCategoryCode, which is read back on
                // save.
                dr["CategoryID"] = item.NewCommercialCategoryCode;
                dtNewCat.Rows.Add(dr);
                Session["CalNewSelValues"] += item.NewCommercialCategoryCode + ",";
            }
            rptSelnewCats.DataSource = dtNewCat;
            rptSelnewCats.DataBind();
            Session["CurDtSalNewCats_CompMgmtPage"] = dtNewCat;
            #endregion

            #region Modules - Load the Modules checkboxes,adv corresponding to the current item from the Database
            CompanyModuleCollection collModules = matchObj.CompanyModuleRecords();

            foreach (CompanyModule curItem in collModules)
            {

                foreach (ListItem li in lstModules.Items)
                {
                    // Modules are matched by value, the ModuleID.
                    if (li.Value == curItem.ModuleID.ToString())
                        li.Selected = true;
                }

            }
            #endregion

            #region Advertisers - Load the Advertisers checkboxes corresponding to the current item from the Database
            CompanyAdvertiserCollection collAdvertiser = matchObj.CompanyAdvertiseRecords();
            
            foreach (CompanyAdvertiser curItem in collAdvertiser)
            {
                foreach (ListItem li in lstchkAdvertiser.Items)
                {
                    // Advertisers are matched by the displayed name, because link rows store
                    // AdvertiserName rather than an id. Add and Update likewise save li.Text.
                    if (li.Text == curItem.AdvertiserName.ToString())
                        li.Selected = true;
                }
            }
            #endregion

            //user account info
            DataTable dtUser = new Select().Top("1")
                    .From(VSiteUser.Schema)
                    .Where(VSiteUser.CompanyCodeColumn).IsEqualTo(matchObj.CompanyCode)
                    .And(VSiteUser.RoleNameColumn).IsEqualTo("company")
                    .ExecuteDataSet().Tables[0];
            // Only the first account with role "company" for this company is shown. The login name
            // is locked, and the password box is left blank so that Update keeps the stored
            // password unless a new one is typed.
            if (dtUser.Rows.Count > 0)
            {
                tbLoginName.Text = dtUser.Rows[0]["UserName"].ToString();
                tbLoginName.Enabled = false;
                tbPassword.Text = string.Empty;
                tbEmail.Text = dtUser.Rows[0]["Email"].ToString();
            }

            pnlForm.Focus();
        }


        /// <summary>
        /// Runs only in add mode with key "0". The company is saved first so that its CompanyCode
        /// exists before any link rows are written. The final Save persists the unlimited flags and
        /// the logo set after the first Save.
        /// </summary>
        protected void btnAdd_Click(object sender, ImageClickEventArgs e)
        {
            if (hdnFormMode.Value == "add" && hdnCurPkId.Value == "0")
            {
                string sMsg = "";
                Calletor.Company newC = new Calletor.Company();

                // All database writes inside this block share one connection and commit together
                // only when scope.Complete runs. Any exception skips Complete and leaves the work
                // rolled back.
                using (TransactionScope scope = new TransactionScope(TransactionScopeOption.Required, TimeSpan.FromMinutes(10)))
                {
                    using (SharedDbConnectionScope db = new SharedDbConnectionScope(ConfigurationManager.ConnectionStrings["DBCalletor"].ToString()))
                    {
                        try
                        {
                            newC.CompanyName = tbCompanyName.Text;
                            newC.ValidFrom = Utility.ToDateTime(tbValidFrom.Text);
                            newC.ValidTo = Utility.ToDateTime(tbValidTo.Text);
                            newC.Credits = Utility.ToInt(tbCredits.Text);
                            newC.UnlimitedCredits = chkUnlimitedCredits.Checked;
                            newC.Active = chkAcitve.Checked;
                            newC.NoSummary = chkNoSummary.Checked;
                            newC.PricePerSecond = Utility.Tofloat(lstPriceKey.SelectedItem.Text);
                            if (lstNewsTemplate.SelectedValue != "")
                                newC.NewsTemplateID = Utility.ToInt(lstNewsTemplate.SelectedValue);
                            else
                                newC.NewsTemplateID = null;
                            newC.DateAdded = DateTime.Now;
                            newC.DateModified = DateTime.Now;
                            newC.Save();
                            #region Save categories
                            //Remove all account category records for the clien inorder to wash out and save new
                            CompanyCategory.Delete(CompanyCategory.Columns.CompanyCode, newC.CompanyCode);

                            // For a new company the delete above removes nothing, but it keeps the
                            // same wash-out-and-insert order as Update. The flag set here reaches
                            // the database only at the second Save below.
                            newC.UnlimitedCategories = chkUnlimitedCategories.Checked;
                            if (chkUnlimitedCategories.Checked != true)
                            {
                                CompanyCategory newCompCat;
                                DataTable dt;
                                dt = (DataTable)Session["CurDtSalCats_CompMgmtPage"]; //Get the table which has a list selected categories
                                foreach (DataRow drDesc in dt.Rows) //Loop the table to add each selected categoreis as a record
                                {
                                    newCompCat = new CompanyCategory();
                                    newCompCat.CompanyCode = newC.CompanyCode;
                                    newCompCat.CategoryCode = Utility.ToInt(drDesc["CategoryID"]);
                                    newCompCat.DateAdded = DateTime.Now;
                                    newCompCat.DateModified = DateTime.Now;
                                    newCompCat.Save();
                                }
                            }
                            #endregion

                            #region Save New Categories
                            //Remove all account Newcategory records for the clien inorder to wash out and save new
                            CompanyNewCommercialCategory.Delete(CompanyNewCommercialCategory.Columns.CompanyCode, newC.CompanyCode);

                            // An unlimited flag skips the inserts entirely, and any rows in the
                            // session table are ignored.
                            newC.UnlimitedCommercialCategories = chkUnlimitedNewCategories.Checked;
                            if (chkUnlimitedNewCategories.Checked != true)
                            {
                                CompanyNewCommercialCategory newCompCat;
                                DataTable dt;
                                dt = (DataTable)Session["CurDtSalNewCats_CompMgmtPage"]; //Get the table which has a list selected categories
                                foreach (DataRow drDesc in dt.Rows) //Loop the table to add each selected categoreis as a record
                                {
                                    newCompCat = new CompanyNewCommercialCategory();
                                    newCompCat.CompanyCode = newC.CompanyCode;
                                    newCompCat.NewCommercialCategoryCode = Utility.ToInt(drDesc["CategoryID"]);
                                    newCompCat.DateAdded = DateTime.Now;
                                    newCompCat.DateModified = DateTime.Now;
                                    newCompCat.Save();
                                }
                            }
                            #endregion

                            #region Save Modules
                            CompanyModule.Delete(CompanyModule.Columns.CompanyCode, newC.CompanyCode);

                            // One CompanyModule row per checked module. Its ModuleID is the
                            // checkbox value.
                            foreach (ListItem li in lstModules.Items) //Loop thro the Modules checkboxes
                            {
                                //If checkbox state is selected
                                if (li.Selected == true)
                                {
                                    CompanyModule newCompany = new CompanyModule();
                                    newCompany.CompanyCode = newC.CompanyCode;
                                    newCompany.ModuleID = Utility.ToInt(li.Value); //Take the checkbox's value which is the ModuleID and set it to the field
                                    newCompany.DateAdded = DateTime.Now;
                                    newCompany.DateModified = DateTime.Now;
                                    newCompany.Save(); //Insert the selected CompanyModule
                                }
                            }
                            #endregion

                            #region Save Advertisers
                            CompanyAdvertiser.Delete(CompanyAdvertiser.Columns.CompanyCode, newC.CompanyCode);

                            foreach (ListItem li in lstchkAdvertiser.Items)
                            {
                                if (li.Selected == true)
                                {
                                    CompanyAdvertiser comAdev = new CompanyAdvertiser();
                                    comAdev.CompanyCode = newC.CompanyCode;
                                    comAdev.AdvertiserName = li.Text;
                                    comAdev.DateAdded = DateTime.Now;
                                    comAdev.DateModify = DateTime.Now;
                                    comAdev.Save();
                                }
                            }
                            #endregion
                            // Starts as "noimage.jpg" and is passed to UploadImage as the current
                            // logo, so a company without an upload keeps this name.
                            newC.Logo = "noimage.jpg";
                            if (newC.CompanyCode > 0)
                            {
                                if (flLogo.FileName.Length > 0)
                                {

                                    try
                                    {
                                        //Upload thumbnail
                                        newC.Logo = Utility.UploadImage(flLogo, "../images/companies/", newC.CompanyCode.ToString(), newC.Logo,true,100,100,2, out sMsg);
                                   }
                                    catch (Exception ex)
                                    {
                                        lblMsg.Text = lblMsg_top.Text = "Failed to upload Logo: " + ex.Message;
                                        // Rethrown so that the outer catch runs, Complete is
                                        // skipped and the company insert is rolled back.
                                        throw new Exception("Failed to upload Logo: " + ex.Message);
                                    }
                                }
                            }
                            newC.Save();//Image file



                            lblMsg.Text = lblMsg_top.Text = "Client added successfully";

                            scope.Complete();

                        }
                        catch (Exception ex)
                        {
                            // Disposing without Complete ends the transaction without committing
                            // it. The method returns before the account step and the form reset,
                            // so the entered data stays on screen.
                            db.Dispose(); scope.Dispose();
                            lblMsg.Text = lblMsg_top.Text = "Failed to save this Client: error--> " + ex.Message;
                            return;

                        }
                    }
                }//trans

                //Add user account
                if (newC.CompanyCode > 0)
                {
                    // The account is created only after the transaction has committed. If
                    // AddSiteUser returns 0 or less, the committed company is removed by a
                    // separate delete and the error is shown.
                    try
                    {
                        int iUserID = AppUser.AddSiteUser(tbLoginName.Text.Trim(), tbPassword.Text.Trim(), "company",
                                tbEmail.Text.Trim(), newC.CompanyCode, newC.Active, out sMsg);
                        if (iUserID <= 0)
                        {
                            Calletor.Company.Delete(newC.CompanyCode); //Delete client
                            throw new Exception("Failed to save a new Website User account");
                        }
                    }
                    catch (Exception ex)
                    {
                        lblMsg.Text = lblMsg_top.Text = "Failed to save the company. " + ex.Message;
                        return;
                    }
                }

                // The shared reset sequence used by every exit path: back to add mode, empty form
                // and both category selections, and the info panel shown in place of the form.
                hdnFormMode.Value = "add";
                hdnCurPkId.Value = "0";
                Utility.ClearForm(pnlForm);
                ClearSelectedCategorySelection();
                ClearSelectedNewCategorySelection();
                SetCrudButtons();
                pnlIno.Visible = true;
                pnlForm.Visible = false;     
            }
        }

        /// <summary>
        /// Mirrors btnAdd_Click for the record in hdnCurPkId. It overwrites the scalar fields,
        /// replaces every link set with the current selections, optionally replaces the logo, and
        /// then updates the linked login account.
        /// </summary>
        protected void btnUpdate_Click(object sender, ImageClickEventArgs e)
        {
            if (hdnFormMode.Value == "edit" && hdnCurPkId.Value != "0")
            {
                string sMsg = "";
                Calletor.Company matchObj = new Calletor.Company(hdnCurPkId.Value);

                using (TransactionScope scope = new TransactionScope(TransactionScopeOption.Required, TimeSpan.FromMinutes(10)))
                {
                    using (SharedDbConnectionScope db = new SharedDbConnectionScope(ConfigurationManager.ConnectionStrings["DBCalletor"].ToString()))
                    {
                        try
                        {
                            #region Update Company
                            matchObj.CompanyName = tbCompanyName.Text;
                            matchObj.ValidFrom = Utility.ToDateTime(tbValidFrom.Text);
                            matchObj.ValidTo = Utility.ToDateTime(tbValidTo.Text);
                            matchObj.Credits = Utility.ToInt(tbCredits.Text);
                            matchObj.UnlimitedCredits = chkUnlimitedCredits.Checked;
                            matchObj.UnlimitedCategories = chkUnlimitedCategories.Checked;
                            matchObj.Active = chkAcitve.Checked;
                            matchObj.NoSummary = chkNoSummary.Checked;                           
                            // Parsed from the visible text of the selected price item, as in Add.
                            matchObj.PricePerSecond = Utility.Tofloat(lstPriceKey.SelectedItem.Text);
                            if (lstNewsTemplate.SelectedValue != "")
                                matchObj.NewsTemplateID = Utility.ToInt(lstNewsTemplate.SelectedValue);
                            else
                                matchObj.NewsTemplateID = null;
                            matchObj.DateModified = DateTime.Now;
                            matchObj.Save();
                            #endregion

                            #region Category For Update
                            //Remove all account category records for the clien inorder to wash out and save new
                            CompanyCategory.Delete(CompanyCategory.Columns.CompanyCode, matchObj.CompanyCode);

                            //INSERT user selected categories
                            matchObj.UnlimitedCategories = chkUnlimitedCategories.Checked; //to turn off unlimited categories
                            // The delete above always runs, so checking unlimited here leaves the
                            // company with no CompanyCategory rows at all.
                            if (chkUnlimitedCategories.Checked != true)
                            {
                                CompanyCategory newCompCat;
                                DataTable dt;
                                dt = (DataTable)Session["CurDtSalCats_CompMgmtPage"]; //Get the table which has a list selected categories
                                foreach (DataRow drDesc in dt.Rows) //Loop the table to add each selected categoreis as a record
                                {
                                    newCompCat = new CompanyCategory();
                                    newCompCat.CompanyCode = matchObj.CompanyCode;
                                    newCompCat.CategoryCode = Utility.ToInt(drDesc["CategoryID"]);
                                    newCompCat.DateAdded = DateTime.Now;
                                    newCompCat.DateModified = DateTime.Now;
                                    newCompCat.Save();
                                }
                            }
                            #endregion

                            #region New Category
                            //Remove all account NewCategory records for the clien inorder to wash out and save new
                            CompanyNewCommercialCategory.Delete(CompanyNewCommercialCategory.Columns.CompanyCode, matchObj.CompanyCode);

                            //INSERT user selected categories
                            matchObj.UnlimitedCommercialCategories = chkUnlimitedNewCategories.Checked; //to turn off unlimited categories
                            // Same wash-out-and-reinsert rule for commercial categories.
                            if (chkUnlimitedNewCategories.Checked != true)
                            {
                                CompanyNewCommercialCategory newCompCat;
                                DataTable dt;
                                dt = (DataTable)Session["CurDtSalNewCats_CompMgmtPage"]; //Get the table which has a list selected categories
                                foreach (DataRow drDesc in dt.Rows) //Loop the table to add each selected categoreis as a record
                                {
                                    newCompCat = new CompanyNewCommercialCategory();
                                    newCompCat.CompanyCode = matchObj.CompanyCode;
                                    newCompCat.NewCommercialCategoryCode = Utility.ToInt(drDesc["CategoryID"]);
                                    newCompCat.DateAdded = DateTime.Now;
                                    newCompCat.DateModified = DateTime.Now;
                                    newCompCat.Save();
                                }
                            }
                            #endregion

                            #region Update Modules
                            //LOOP thro the Modules checkboxes
                            CompanyModule.Delete(CompanyModule.Columns.CompanyCode, matchObj.CompanyCode);

                            // Rewrites module links from the checkbox state, which DoEdit set at
                            // load time and the user may have changed since.
                            foreach (ListItem li in lstModules.Items)
                            {
                                //If checkbox state is selected
                                if (li.Selected == true)
                                {
                                    CompanyModule matchM = new CompanyModule();
                                    matchM.CompanyCode = matchObj.CompanyCode;//Set the CompanyCode
                                    matchM.ModuleID = Utility.ToInt(li.Value); //Take the checkbox's value which is the ModuleID and set it to the field
                                    matchM.DateAdded = DateTime.Now;
                                    matchM.DateModified = DateTime.Now;
                                    matchM.Save(); //Insert the selected CompanyModule
                                }
                            }
                            #endregion

                            #region Update Advertiser

                            //LOOP thro the adv checkboxes
                            CompanyAdvertiser.Delete(CompanyAdvertiser.Columns.CompanyCode, matchObj.CompanyCode);

                            // Advertiser links are stored by name (li.Text), matching the name
                            // lookup in DoEdit.
                            foreach (ListItem li in lstchkAdvertiser.Items)
                            {
                                //If checkbox state is selected
                                if (li.Selected == true)
                                {
                                    CompanyAdvertiser matchA = new CompanyAdvertiser();
                                    matchA.CompanyCode = matchObj.CompanyCode;//Set the CompanyCode
                                    matchA.AdvertiserName = li.Text; //Take the checkbox's text which is the adv name and set it to the field
                                    matchA.DateAdded = DateTime.Now;
                                    matchA.DateModify = DateTime.Now;
                                    matchA.Save(); //Insert the selected CompanyAdvertiser
                                }
                            }
                            #endregion
                            if (matchObj.CompanyCode > 0)
                            {
                                // Without a new file the stored Logo value is left as it was.
                                if (flLogo.FileName.Length > 0)
                                {

                                    try
                                    {
                                        //Upload thumbnail
                                        matchObj.Logo = Utility.UploadImage(flLogo, "../images/companies/", matchObj.CompanyCode.ToString(), matchObj.Logo,true,100,100,2, out sMsg);
                                    }
                                    catch (Exception ex)
                                    {
                                        lblMsg.Text = lblMsg_top.Text = "Failed to upload Logo: " + ex.Message;
                                        throw new Exception("Failed to upload Logo: " + ex.Message);
                                    }
                                }
                            }
                            // A second Save is needed because the unlimited flags and the logo are
                            // assigned after the first Save.
                            matchObj.Save();
                            scope.Complete();
                            lblMsg.Text = lblMsg_top.Text = "Company updated successfully";
                        }
                        catch (Exception ex)
                        {
                            // Ends without committing, so none of the company or link changes from
                            // this click are kept.
                            db.Dispose(); scope.Dispose();
                            lblMsg.Text = lblMsg_top.Text = "Failed to update this Client: error--> " + ex.Message;
                            return;

                        }
                    }
                }//trans
                

              //update user account
                if (matchObj.CompanyCode > 0)
                {
                    // The account step runs after the commit. A failure here shows a message, but
                    // the company changes stay saved.
                    try
                    {                                                
                        int iUserID = 0;

                        DataTable dtUser = new Select().Top("1")
                          .From(VSiteUser.Schema)
                          .Where(VSiteUser.CompanyCodeColumn).IsEqualTo(matchObj.CompanyCode)
                          .And(VSiteUser.RoleNameColumn).IsEqualTo("company")
                          .ExecuteDataSet().Tables[0];
                        if (dtUser.Rows.Count > 0)
                        {
                            iUserID = Utility.ToInt(dtUser.Rows[0]["SiteUserID"]);
                            // An empty password box reuses the stored Password value, so editing
                            // other fields does not change the login password.
                            if (!AppUser.UpdateUser(iUserID, tbLoginName.Text.Trim(),
                                tbPassword.Text.Trim().Length > 0 ? tbPassword.Text.Trim() : Utility.ToStr(dtUser.Rows[0]["Password"]), out sMsg))
                                throw new Exception(sMsg);
                        }
                        
                        // Copies the company's Active flag onto the site user's activation state.
                        if (!AppUser.SetSiteUserActivation(new SiteUser(iUserID), matchObj.Active))
                            throw new Exception("Errors saving SiteUser Activation settings");
                    }
                    catch (Exception ex)
                    {
                        lblMsg.Text = lblMsg_top.Text = "Failed to update company record. " + ex.Message;
                        return;
                    }
                }
                hdnCurPkId.Value = "0";
                hdnFormMode.Value = "add";
                Utility.ClearForm(pnlForm);
                ClearSelectedCategorySelection();
                ClearSelectedNewCategorySelection();
                SetCrudButtons();
                pnlIno.Visible = true;
                pnlForm.Visible = false;     
            }
        }

        protected void btnDelete_Click(object sender, ImageClickEventArgs e)
        {
            // Requires edit mode and a non-empty key. The account is removed before the company.
            if (hdnCurPkId.Value.Length > 0 && hdnFormMode.Value == "edit")
            {
                try
                {
                    //delete the user account as well
                    DataTable dt = new Select().Top("1")
                        .From(VSiteUser.Schema)
                        .Where(VSiteUser.CompanyCodeColumn).IsEqualTo(hdnCurPkId.Value)
                        .And(VSiteUser.RoleNameColumn).IsEqualTo("company")
                        .ExecuteDataSet().Tables[0];

                    if (dt.Rows.Count > 0)
                    {
                        // The SiteUser object is loaded before the row is deleted, so
                        // AppUser.DeleteSiteUser still gets the user's data.
                        SiteUser oUser = new SiteUser(dt.Rows[0]["SiteUserId"]);
                        SiteUser.Delete(dt.Rows[0]["SiteUserId"]);
                        AppUser.DeleteSiteUser(oUser);
                    }

                    //now delete the client
                    Calletor.Company.Delete(hdnCurPkId.Value);
                    // The account delete and the company delete are not wrapped in a transaction.
                    // If the company delete throws, the account is already gone and only the error
                    // message is shown.
                    lblMsg.Text = lblMsg_top.Text = "Selected Client deleted successfully";

                }
                catch (Exception ex)
                {
                    lblMsg.Text = lblMsg_top.Text = "Selected Client cannot be deleted. ["
                        + ex.Message + "]";
                }

                // The form is reset whether the delete succeeded or not.
                hdnFormMode.Value = "add";
                hdnCurPkId.Value = "0";
                Utility.ClearForm(pnlForm);
                ClearSelectedCategorySelection();
                ClearSelectedNewCategorySelection();
                SetCrudButtons();
                pnlIno.Visible = true;
                pnlForm.Visible = false; 
            }
        }

        /// <summary>
        /// Drops any unsaved edits and returns to the info panel without touching the database.
        /// </summary>
        protected void btnCancel_Click(object sender, ImageClickEventArgs e)
        {
            hdnCurPkId.Value = "0";
            hdnFormMode.Value = "add";
            Utility.ClearForm(pnlForm);
            ClearSelectedCategorySelection();
            ClearSelectedNewCategorySelection();
            SetCrudButtons();
            pnlIno.Visible = true;
            pnlForm.Visible = false;     
       }
        #endregion

        //Show/Hide Crud Buttons
        private void SetCrudButtons()
        {
            // Add mode shows only the Add buttons. Edit mode shows Update, Delete and Cancel. The
            // password is required only when adding, which matches the keep-old-password rule in
            // Update.
            bool addModeOn = hdnFormMode.Value == "add";
            bool editModeOn = hdnFormMode.Value == "edit";
            rfvPassword.Enabled = addModeOn;

            btnCancel_top.Visible = editModeOn;
            btnDelete_top.Visible = editModeOn;
            btnUpdate_top.Visible = editModeOn;
            btnCancel.Visible = editModeOn;
            btnDelete.Visible = editModeOn;
            btnUpdate.Visible = editModeOn;

            btnAdd_top.Visible = addModeOn;
            btnAdd.Visible = addModeOn;
        }
                                     
        #region "Criteria Categories selection"
        #region "Main search criteria, categories selection"        
        /// <summary>
        /// Copies the grid's selected rows into the session category table. An id already in the
        /// table is skipped, so pressing the button twice does not duplicate a row.
        /// </summary>
        protected void AddSelCats(object sender, System.EventArgs e)
        {
            DataTable dt = (DataTable)Session["CurDtSalCats_CompMgmtPage"];
            foreach (GridItem item in radGridCats.SelectedItems)
            {
                // Values are read from the grid's DataKeyValues for the row index, so
                // CategoryCode, CategoryName and CategoryID must all be declared as data keys on
                // the grid.
                string item1 = ((Hashtable)radGridCats.MasterTableView.DataKeyValues[item.ItemIndex])["CategoryCode"].ToString();
                string item2 = ((Hashtable)radGridCats.MasterTableView.DataKeyValues[item.ItemIndex])["CategoryName"].ToString();
                string item3 = ((Hashtable)radGridCats.MasterTableView.DataKeyValues[item.ItemIndex])["CategoryID"].ToString();
                // The id is built into a DataTable filter expression. The row is added only when
                // no existing row has that CategoryID.
                if (dt.Select("CategoryID = " + item3).Length == 0)
                {                    
                    DataRow dr = dt.NewRow();
                    dr["CategoryCode"] = item1;
                    dr["CategoryName"] = item2;
                    dr["CategoryID"] = item3;
                    dt.Rows.Add(dr);
                }
            }
            rptSelCats.DataSource = dt;
            rptSelCats.DataBind();
            Session["CurDtSalCats_CompMgmtPage"] = dt;
        }

        /// <summary>
        /// Same as AddSelCats for radGridNewCats and the commercial-category session table.
        /// </summary>
        protected void AddNewSelCats(object sender, System.EventArgs e)
        {
            DataTable dt = (DataTable)Session["CurDtSalNewCats_CompMgmtPage"];
            foreach (GridItem item in radGridNewCats.SelectedItems)
            {
                string item1 = ((Hashtable)radGridNewCats.MasterTableView.DataKeyValues[item.ItemIndex])["CategoryCode"].ToString();
                string item2 = ((Hashtable)radGridNewCats.MasterTableView.DataKeyValues[item.ItemIndex])["CategoryName"].ToString();
                string item3 = ((Hashtable)radGridNewCats.MasterTableView.DataKeyValues[item.ItemIndex])["CategoryID"].ToString();
                if (dt.Select("CategoryID = " + item3).Length == 0)
                {                    
                    DataRow dr = dt.NewRow();
                    dr["CategoryCode"] = item1;
                    dr["CategoryName"] = item2;
                    dr["CategoryID"] = item3;
                    dt.Rows.Add(dr);
                }
            }
            rptSelnewCats.DataSource = dt;
            rptSelnewCats.DataBind();
            Session["CurDtSalNewCats_CompMgmtPage"] = dt;
        }
       

        #endregion

        #region unlimitedCreds,cats,MarketCategories
        /// <summary>
        /// Checking the box fills 9999999 and locks the field. Unchecking resets the count to 0,
        /// not to the previous value.
        /// </summary>
        protected void unlimitedCredits_CheckChanged(object sender, System.EventArgs e)
        {
            CheckBox chk = (CheckBox)sender;
            tbCredits.Enabled = !chk.Checked;
            tbCredits.Text = chk.Checked ? "9999999" : "0";
        }

        /// <summary>
        /// Hiding the grid and clearing the chosen list keeps the picker consistent with the
        /// unlimited flag, which makes Add and Update skip the category inserts anyway.
        /// </summary>
        protected void chkUnlimitedCategories_CheckChanged(object sender, System.EventArgs e)
        {
            CheckBox chk = (CheckBox)sender;
            radGridCats.Visible = !chk.Checked;
            if (chk.Checked)
                ClearSelectedCategorySelection();
        }

        //Clearing the Selection for Main Category which is selected
        void ClearSelectedCategorySelection()
        {
            // Clears the grid selection and empties the session table in place, so later reads of
            // the session key get the same table object with no rows.
            radGridCats.SelectedIndexes.Clear();
            DataTable dtClear = (DataTable)Session["CurDtSalCats_CompMgmtPage"];
            dtClear.Clear();
            rptSelCats.DataSource = dtClear;
            rptSelCats.DataBind();
            Session["CurDtSalCats_CompMgmtPage"] = dtClear;
        }
        //Hide add-new panel, show edit panel
        protected void lnkAddNew_Click(object sender, EventArgs e)
        {            
            // Switches to a blank add form without clearing fields or selections. The click
            // handlers' reset sequence does that clearing.
            hdnCurPkId.Value = "0";
            hdnFormMode.Value = "add";
            pnlIno.Visible = false;
            pnlForm.Visible = true;
        }

        //Clearing the Selection for New Category which is selected
        void ClearSelectedNewCategorySelection()
        {
            // Counterpart of ClearSelectedCategorySelection for the commercial-category grid and
            // table.
            radGridNewCats.SelectedIndexes.Clear();
            DataTable dtClear = (DataTable)Session["CurDtSalNewCats_CompMgmtPage"];
            dtClear.Clear();
            rptSelnewCats.DataSource = dtClear;
            rptSelnewCats.DataBind();
            Session["CurDtSalNewCats_CompMgmtPage"] = dtClear;
        }

        //For New Category Selection
        protected void chkUnlimitedNewCategories_CheckChanged(object sender, System.EventArgs e)
        {
            // Counterpart of chkUnlimitedCategories_CheckChanged for commercial categories.
            CheckBox chk = (CheckBox)sender;
            radGridNewCats.Visible = !chk.Checked;
            if (chk.Checked)
                ClearSelectedNewCategorySelection();
        }

        #endregion

        /// <summary>
        /// Removes one chosen category, whose CategoryID is in the link's CommandArgument, from the
        /// session table, the grid selection and the id string. Nothing changes if the id is not in
        /// the table.
        /// </summary>
        protected void DelSelCatCode(object sender, EventArgs e)
        {
            string SelValues = Session["CalSelValues"].ToString();

            string itemToDel = ((LinkButton)sender).CommandArgument;
            DataTable dtClear = (DataTable)Session["CurDtSalCats_CompMgmtPage"];
            // Only the first matching row is removed. AddSelCats never adds the same id twice.
            DataRow[] fndRow = dtClear.Select("CategoryID=" + itemToDel);
            if (fndRow.Length > 0)
            {
                dtClear.Rows.Remove(fndRow[0]);
                foreach (GridItem item in radGridCats.SelectedItems)
                {
                    if (((Hashtable)radGridCats.MasterTableView.DataKeyValues[item.ItemIndex])["CategoryID"].ToString() == itemToDel)
                    {
                        item.Selected = false;                        
                    }
                }

                // Removes the "id," entry, keeping the trailing-comma format. Example: "5,12,"
                // with id 5 → "12,".
                SelValues = SelValues.Replace(itemToDel + ",", "");
            }
            rptSelCats.DataSource = dtClear;
            rptSelCats.DataBind();
            Session["CurDtSalCats_CompMgmtPage"] = dtClear;
            Session["CalSelValues"] = SelValues;
        }

        /// <summary>
        /// Same removal for the commercial-category table, grid and Session["CalNewSelValues"].
        /// </summary>
        protected void DelNewSelCatCode(object sender, EventArgs e)
        {
            string SelValues = Session["CalNewSelValues"].ToString();

            string itemToDel = ((LinkButton)sender).CommandArgument;
            DataTable dtClear = (DataTable)Session["CurDtSalNewCats_CompMgmtPage"];
            DataRow[] fndRow = dtClear.Select("CategoryID=" + itemToDel);
            if (fndRow.Length > 0)
            {
                dtClear.Rows.Remove(fndRow[0]);
                foreach (GridItem item in radGridNewCats.SelectedItems)
                {
                    if (((Hashtable)radGridNewCats.MasterTableView.DataKeyValues[item.ItemIndex])["CategoryID"].ToString() == itemToDel)
                    {
                        item.Selected = false;
                    }
                }

                // Mirrors the string update in DelSelCatCode, so the next NeedDataSource stops
                // preselecting this row.
                SelValues = SelValues.Replace(itemToDel + ",", "");
            }
            rptSelnewCats.DataSource = dtClear;
            rptSelnewCats.DataBind();
            Session["CurDtSalNewCats_CompMgmtPage"] = dtClear;
            Session["CalNewSelValues"] = SelValues;
        }
        #endregion
    }
}
