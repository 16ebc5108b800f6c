/*
 * Runs the admin page that adds, edits and deletes site users, and defines a read-only record for
 * the "vSector" view with its list types. The page reads "uid" and "cid" from the request on first
 * load and keeps the form mode ("add" or "edit") and the current user key in hidden fields, so
 * they survive postbacks. Each button handler checks those two fields before acting, and resets
 * them to add mode with key "0" when it finishes. VSector builds its SubSonic schema once, on
 * first use, and registers it with the "Calletor" provider; its properties then read and write
 * columns by name.
 */
using System;
using System.Data;
using System.Configuration;
using System.ComponentModel;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Transactions;
using System.Data.SqlClient;
using System.Xml.Serialization;
using Calletor;
using SubSonic;

using CytaRen.Common;

namespace CytaRen.Admin
{
    public partial class User_Mgmt_AddEdit : Calletor.BasePage
    {
        /// <summary>
        /// Sets up the form on first load; on every request it also clears both message labels and
        /// reapplies button visibility. Load runs before postback click handlers, so messages those
        /// handlers set still reach the browser.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            // Mode and key are decided only on the first request; later postbacks rely on the
            // values kept in the hidden fields.
            if (!IsPostBack)
            {
                Utility.AddDateControlToPage(Page);

                // Companies must be bound before any selection below, because selecting a list
                // item needs the items to exist.
                FillCompanies();

                // Both values default to "0" when absent; for example "uid=15" opens user 15 for
                // editing, while no "uid" opens an empty add form.
                string currentUserID = Utility.GetRequestedVal("uid", "0");
                string currentCompanyID = Utility.GetRequestedVal("cid", "0");

                // Preselects the company passed in the request; in edit mode DoEdit runs later and
                // may replace it with the user's own company.
                if (currentCompanyID != "0")
                {
                    hdnCurCId.Value = currentCompanyID;
                    Utility.SelectListItem(lstCompany, currentCompanyID);
                }

                // Key "0" means a new user; btnAdd_Click acts only in this state.
                if (currentUserID == "0")
                {
                    hdnFormMode.Value = "add";
                    hdnCurPkId.Value = currentUserID;
                }
                else
                {
                    // Edit mode loads the user into the form; btnUpdate_Click and btnDelete_Click
                    // act only in this state.
                    hdnFormMode.Value = "edit";
                    hdnCurPkId.Value = currentUserID;
                    DoEdit();
                }
            }
            // Both labels always carry the same text: every handler sets them together.
            lblMsg.Text = lblMsg_top.Text = "";
            SetCrudButtons();
        }
        /// <summary>
        /// Binds through the sqlDSComp data source, then puts a placeholder at index 0 with value
        /// "0", which lstCompany_SelectedIndexChanged treats as no company.
        /// </summary>
        private void FillCompanies()
        {
            lstCompany.DataSourceID = "sqlDSComp";
            lstCompany.DataBind();
            lstCompany.Items.Insert(0, new ListItem("- Select a Company -", "0"));
        }
        #region CRUD Functions
        /// <summary>
        /// Handles Datebinding for an Edit
        /// </summary>
        protected void DoEdit()
        {
            // Loads the user row from the view by the "SiteUserID" column, using the key kept in
            // the hidden field.
            VSiteUser camEdit = new VSiteUser("SiteUserID", hdnCurPkId.Value);
            Utility.SelectListItem(lstCompany, camEdit.CompanyCode.ToString());
            // Dates are written as MM/dd/yyyy, so the text boxes get a fixed format rather than
            // the server culture's format.
            tbValidFrom.Text = Utility.ToDateTime(camEdit.ValidFrom).ToString("MM/dd/yyyy");
            tbValidTo.Text = Utility.ToDateTime(camEdit.ValidTo).ToString("MM/dd/yyyy");
            chkAcitve.Checked = camEdit.Active;
            // Text fields are filled only when a row was found, shown by a positive SiteUserID;
            // otherwise they keep their current values.
            if (camEdit.SiteUserID > 0)
            {
                tbFullName.Text = camEdit.FullName;
                tbLoginName.Text = camEdit.UserName;
                // The login box is disabled so the login name is not changed from this form during
                // an edit.
                tbLoginName.Enabled = false;
                // The password box is left empty; btnUpdate_Click treats an empty password as
                // keeping the stored one.
                tbPassword.Text = string.Empty;
                tbEmail.Text = camEdit.Email;
                tbCell.Text = camEdit.Cell;
            }
            pnlForm.Focus();
        }

        /// <summary>
        /// Add Button Event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void btnAdd_Click(object sender, ImageClickEventArgs e)
        {
            // IsValid covers the page validators; the password validator is only enabled in add
            // mode, as set in SetCrudButtons.
            if (!IsValid)
            {
                return;
            }

            // Outside add mode with key "0" the click does nothing and the form stays as it is.
            if (hdnFormMode.Value == "add" && hdnCurPkId.Value == "0")
            {

                // The placeholder "- Select a Company -" is a real list item, so this check does
                // not catch it; it only catches an empty selection.
                if (lstCompany.SelectedItem == null)
                {
                    lblMsg.Text = lblMsg_top.Text = "You need to select a valid Company from drop down list";
                    return;
                }

                //companies
                var com = new Calletor.Company(lstCompany.SelectedValue);

                // The parsed dates are checked here and parsed again when the record is saved
                // below.
                var validFrom = Utility.ToDateTime(tbValidFrom.Text);
                var validTo = Utility.ToDateTime(tbValidTo.Text);
                // Rejects a range that starts before or ends after the company's validity. For
                // example, a company valid 01/01 to 12/31 rejects a user valid 12/15 to the
                // following 01/10, because validTo is later. If a company date is null, the lifted
                // comparison is false and that side does not reject.
                if (validFrom < com.ValidFrom || validTo > com.ValidTo)
                {
                    lblMsg.Text = lblMsg_top.Text = "You need to select the 'Valid to' and 'Valid from' dates within the validity period of their parent company which is from " + com.ValidFrom.Value.ToShortDateString() + " to" + com.ValidTo.Value.ToShortDateString();
                    return;
                }
                string newErrMsg = "";
                #region saving the user
                // Creates the login account first, with role "user", and returns the new id. A
                // value above zero is success; otherwise newErrMsg carries the reason, and it is
                // rethrown below. The transaction scope below wraps only the profile save that
                // follows.
                int newUID = AppUser.AddSiteUser(tbLoginName.Text.Trim(), tbPassword.Text.Trim(), "user", tbEmail.Text.Trim(), Utility.ToInt(lstCompany.SelectedValue), chkAcitve.Checked, out newErrMsg);
                // RequiresNew starts its own transaction with a ten-minute timeout; unless
                // Complete is called, the work is rolled back when the scope is disposed.
                using (TransactionScope tranScope = new TransactionScope(TransactionScopeOption.RequiresNew, new System.TimeSpan(0, 10, 0)))
                {
                    // Record operations inside this block share one connection to the "DBCalletor"
                    // connection string.
                    using (SharedDbConnectionScope scope = new SharedDbConnectionScope(System.Configuration.ConfigurationManager.ConnectionStrings["DBCalletor"].ToString()))
                    {
                        try
                        {
                            //check if site user was added
                            if (!(newUID > 0))
                            {
                                 // Throwing sends the account error to the catch below, so it is
                                 // shown like any save error.
                                 throw new Exception(newErrMsg);
                            }

                            // Loads the row just created by the account step, then fills in the
                            // profile columns the account call did not take.
                            var siteUser = new SiteUser(newUID);


                            siteUser.FullName = tbFullName.Text;
                            siteUser.CompanyCode = Utility.ToInt(lstCompany.SelectedValue);
                            siteUser.ValidFrom = Utility.ToDateTime(tbValidFrom.Text);
                            siteUser.ValidTo = Utility.ToDateTime(tbValidTo.Text);
                            siteUser.Cell = tbCell.Text;
                            siteUser.Active = chkAcitve.Checked;
                            siteUser.DateAdded = DateTime.Now;
                            siteUser.DateModified = DateTime.Now;
                            siteUser.Save();
                            // Complete is reached only if Save did not throw, so the profile is
                            // committed only on success.
                            tranScope.Complete();
                            lblMsg.Text = lblMsg_top.Text = "User added successfully";
                        }
                        catch (Exception ex)
                        {
                            // Disposing the transaction without Complete rolls it back. The return
                            // skips the reset below, so the entered values stay on screen for
                            // correction.
                            scope.Dispose();
                            tranScope.Dispose();
                            lblMsg.Text = lblMsg_top.Text = "Failed to save this User: error--> " + ex.Message;
                            return;
                        }
                    }
                }

                // After a successful add, the form returns to add mode with no key, is cleared and
                // hidden, and the pnlIno panel is shown.
                hdnFormMode.Value = "add";
                hdnCurPkId.Value = "0";

                Utility.ClearForm(pnlForm);
                SetCrudButtons();
                pnlIno.Visible = true;
                pnlForm.Visible = false;
                #endregion
            }
        }

        /// <summary>
        /// Update Button Event
        /// </summary>
        protected void btnUpdate_Click(object sender, ImageClickEventArgs e)
        {
            // Same validator check as for adding, but the password field is not required here.
            if (!IsValid)
            {
                return;
            }

            // Acts only in edit mode with a real key; otherwise the click does nothing.
            if (hdnFormMode.Value == "edit" && hdnCurPkId.Value != "0")
            {
                string updMsg = "";

                if (lstCompany.SelectedItem == null)
                {
                    lblMsg.Text = lblMsg_top.Text = "You need to select a valid Company from drop down list";
                    return;
                }

                //companies
                var com = new Calletor.Company(lstCompany.SelectedValue);

                var validFrom = Utility.ToDateTime(tbValidFrom.Text);
                var validTo = Utility.ToDateTime(tbValidTo.Text);

                if (validFrom < com.ValidFrom || validTo > com.ValidTo)
                {
                    lblMsg.Text = lblMsg_top.Text = "You need to select the 'Valid to' and 'Valid from' dates within the validity period of their parent company which is from " + com.ValidFrom.Value.ToShortDateString() + " to" + com.ValidTo.Value.ToShortDateString();
                    return;
                }

                #region saving the user
                // The record is loaded before the account calls, because they need its SiteUserID
                // and the record itself.
                var siteUser = new SiteUser(hdnCurPkId.Value);
                string newPassword = tbPassword.Text.Trim();
                // An empty password box means "keep the current one": the stored password is read
                // from the view and passed back unchanged.
                if (newPassword.Length == 0)
                {
                    //keep the current password when none was entered
                    newPassword = new VSiteUser("SiteUserID", hdnCurPkId.Value).Password;
                }
                // An account update failure stops here, before any profile column is changed.
                if (!AppUser.UpdateUser(siteUser.SiteUserID, tbLoginName.Text.Trim(), newPassword, out updMsg))
                {
                    lblMsg.Text = lblMsg_top.Text = "Failed to update this User. " + updMsg;
                    return;
                }
                // An activation failure only sets the message and does not return. If the save
                // below succeeds, "User updated successfully" overwrites this text.
                if (!AppUser.SetSiteUserActivation(siteUser, chkAcitve.Checked))
                {
                    lblMsg.Text = lblMsg_top.Text = "Error setting SiteUser Activation settings";
                }

                // Required joins an ambient transaction if one exists, otherwise it starts one;
                // the ten-minute timeout and Complete rule are the same as when adding.
                using (TransactionScope tranScope = new TransactionScope(TransactionScopeOption.Required, new System.TimeSpan(0, 10, 0)))
                {
                    using (SharedDbConnectionScope scope = new SharedDbConnectionScope(System.Configuration.ConfigurationManager.ConnectionStrings["DBCalletor"].ToString()))
                    {
                        try
                        {
                            siteUser.Email = tbEmail.Text;
                            siteUser.CompanyCode = Utility.ToInt(lstCompany.SelectedValue);
                            siteUser.FullName = tbFullName.Text;
                            siteUser.ValidFrom = Utility.ToDateTime(tbValidFrom.Text);
                            siteUser.ValidTo = Utility.ToDateTime(tbValidTo.Text);
                            siteUser.Cell = tbCell.Text;
                            siteUser.Active = chkAcitve.Checked;
                            siteUser.DateModified = DateTime.Now;
                            siteUser.Save();
                            tranScope.Complete();
                            lblMsg.Text = lblMsg_top.Text = "User updated successfully";
                        }
                        catch (Exception ex)
                        {
                            // Returning leaves the form in edit mode with the entered values, so
                            // the user can retry.
                            lblMsg.Text = lblMsg_top.Text = "Failed to update this User: error --> " + ex.Message;
                            return;
                        }
                    }
                }

                // After a successful update, the page returns to an empty add form and shows
                // pnlIno.
                hdnCurPkId.Value = "0";
                hdnFormMode.Value = "add";

                Utility.ClearForm(pnlForm);
                SetCrudButtons();

                pnlIno.Visible = true;
                pnlForm.Visible = false;
                #endregion
            }
        }
        /// <summary>
        /// Needs a non-empty key and edit mode. The key "0" passes the length check, but edit mode
        /// is only set with a non-zero key.
        /// </summary>
        protected void btnDelete_Click(object sender, ImageClickEventArgs e)
        {
            if (hdnCurPkId.Value.Length > 0 && hdnFormMode.Value == "edit")
            {
                try
                {
                    // The record is read before the row is deleted, so AppUser.DeleteSiteUser
                    // still receives its loaded values.
                    SiteUser siteUser = new SiteUser(hdnCurPkId.Value);

                    // The profile row is deleted first, then the account. An exception at either
                    // step skips the success message.
                    SiteUser.Delete(hdnCurPkId.Value);
                    AppUser.DeleteSiteUser(siteUser);
                    lblMsg.Text = lblMsg_top.Text = "Selected User deleted successfully";
                }
                catch (Exception ex)
                {
                    lblMsg.Text = lblMsg_top.Text = "Selected User cannot be deleted. [" + ex.Message + "]";
                }

                // The reset runs after both success and failure, so the form always closes and
                // returns to add mode after a delete attempt.
                hdnFormMode.Value = "add";
                hdnCurPkId.Value = "0";

                Utility.ClearForm(pnlForm);
                SetCrudButtons();

                pnlIno.Visible = true;
                pnlForm.Visible = false;
            }
        }
        /// <summary>
        /// Discards the current edit or add without saving and returns to the pnlIno panel.
        /// </summary>
        protected void btnCancel_Click(object sender, ImageClickEventArgs e)
        {
            //back to user form with no selection, ready add new
            hdnCurPkId.Value = "0";
            hdnFormMode.Value = "add";
            Utility.ClearForm(pnlForm);
            SetCrudButtons();

            pnlIno.Visible = true;
            pnlForm.Visible = false;
        }
        #endregion
        #region Utility Functions
        /// <summary>
        /// Shows the top and bottom button sets together. Edit mode shows Update, Delete and
        /// Cancel; add mode shows only Add. Any other mode value hides all of them.
        /// </summary>
        private void SetCrudButtons()
        {
            btnUpdate_top.Visible = btnDelete_top.Visible = btnCancel_top.Visible = btnUpdate.Visible =
                btnDelete.Visible = btnCancel.Visible = (hdnFormMode.Value == "edit");

            btnAdd_top.Visible = btnAdd.Visible = (hdnFormMode.Value == "add");
            // The password is required only when adding; in edit mode it may stay empty to keep
            // the current password.
            rfvPassword.Enabled = (hdnFormMode.Value == "add");
        }
        #endregion


        /// <summary>
        /// Copies the chosen company's validity range into both date boxes, so the default range
        /// always passes the company range check when saving.
        /// </summary>
        protected void lstCompany_SelectedIndexChanged(object o, EventArgs e)
        {
            // The placeholder value "0" leaves the dates unchanged.
            if (lstCompany.SelectedValue == "0")
            {
                return;
            }
            var comp = new Company(lstCompany.SelectedValue);
            tbValidFrom.Text = comp.ValidFrom.Value.ToShortDateString();
            tbValidTo.Text = comp.ValidTo.Value.ToShortDateString();
        }
    }
}

namespace Calletor
{
    /// <summary>
    /// Read-only list of VSector records, used by SubSonic's collection loading.
    /// </summary>
    [Serializable]
    public class VSectorCollection : ReadOnlyList<VSector, VSectorCollection>
    {
        public VSectorCollection() { }
    }
    /// <summary>
    /// Read-only record over the "vSector" view in schema dbo; it is read through SubSonic and not
    /// saved.
    /// </summary>
    [Serializable]
    public class VSector: ReadOnlyRecord<VSector>, IReadOnlyRecord
    {
    
	    #region Schema Accessor

        /// <summary>
        /// Called first by every constructor, so the schema exists before any load or default runs.
        /// </summary>
        protected static void SetSQLProps() {GetTableSchema();}

	    /// <summary>
	    /// Builds the schema lazily the first time it is read, and returns the same shared object
	    /// afterwards.
	    /// </summary>
	    public static TableSchema.Table Schema
        {
            get
            {
			    if(BaseSchema == null)
			    {
				    SetSQLProps();
			    }
			    return BaseSchema;
            }
        }
		
		
		
        /// <summary>
        /// The IsSchemaInitialized guard makes the build run once. Later calls return without
        /// adding columns a second time.
        /// </summary>
        private static void GetTableSchema() 
        {
            if(!IsSchemaInitialized)
            {
                //Schema declaration
                TableSchema.Table schema = new TableSchema.Table("vSector", TableType.View, DataService.GetInstance("Calletor"));
                schema.Columns = new TableSchema.TableColumnCollection();
				schema.SchemaName = @"dbo";
                //columns
                
                TableSchema.TableColumn colvarSectorID = new TableSchema.TableColumn(schema);
                // SectorID is non-nullable and, like every column in this schema, is not flagged
                // as primary key, foreign key or auto-increment.
                colvarSectorID.ColumnName = "SectorID";
                colvarSectorID.DataType = DbType.Int32;
                colvarSectorID.MaxLength = 0;
                colvarSectorID.AutoIncrement = false;
                colvarSectorID.IsNullable = false;
                colvarSectorID.IsPrimaryKey = false;
                colvarSectorID.IsForeignKey = false;
                colvarSectorID.IsReadOnly = false;
                
                schema.Columns.Add(colvarSectorID);
                
                TableSchema.TableColumn colvarSectorCode = new TableSchema.TableColumn(schema);
                colvarSectorCode.ColumnName = "SectorCode";
                colvarSectorCode.DataType = DbType.Int32;
                colvarSectorCode.MaxLength = 0;
                colvarSectorCode.AutoIncrement = false;
                colvarSectorCode.IsNullable = false;
                colvarSectorCode.IsPrimaryKey = false;
                colvarSectorCode.IsForeignKey = false;
                colvarSectorCode.IsReadOnly = false;
                
                schema.Columns.Add(colvarSectorCode);
                
                TableSchema.TableColumn colvarSectorName = new TableSchema.TableColumn(schema);
                colvarSectorName.ColumnName = "SectorName";
                // AnsiString means non-Unicode text; names may be up to 500 characters and may be
                // null.
                colvarSectorName.DataType = DbType.AnsiString;
                colvarSectorName.MaxLength = 500;
                colvarSectorName.AutoIncrement = false;
                colvarSectorName.IsNullable = true;
                colvarSectorName.IsPrimaryKey = false;
                colvarSectorName.IsForeignKey = false;
                colvarSectorName.IsReadOnly = false;
                
                schema.Columns.Add(colvarSectorName);
                
                TableSchema.TableColumn colvarMediaType = new TableSchema.TableColumn(schema);
                colvarMediaType.ColumnName = "MediaType";
                colvarMediaType.DataType = DbType.AnsiString;
                // MediaType holds at most 5 characters and may be null.
                colvarMediaType.MaxLength = 5;
                colvarMediaType.AutoIncrement = false;
                colvarMediaType.IsNullable = true;
                colvarMediaType.IsPrimaryKey = false;
                colvarMediaType.IsForeignKey = false;
                colvarMediaType.IsReadOnly = false;
                
                schema.Columns.Add(colvarMediaType);
                
                // The six flag columns TV, RD, CB, PR, OD and NS are all non-nullable booleans
                // with the same settings.
                TableSchema.TableColumn colvarTv = new TableSchema.TableColumn(schema);
                colvarTv.ColumnName = "TV";
                colvarTv.DataType = DbType.Boolean;
                colvarTv.MaxLength = 0;
                colvarTv.AutoIncrement = false;
                colvarTv.IsNullable = false;
                colvarTv.IsPrimaryKey = false;
                colvarTv.IsForeignKey = false;
                colvarTv.IsReadOnly = false;
                
                schema.Columns.Add(colvarTv);
                
                TableSchema.TableColumn colvarRd = new TableSchema.TableColumn(schema);
                colvarRd.ColumnName = "RD";
                colvarRd.DataType = DbType.Boolean;
                colvarRd.MaxLength = 0;
                colvarRd.AutoIncrement = false;
                colvarRd.IsNullable = false;
                colvarRd.IsPrimaryKey = false;
                colvarRd.IsForeignKey = false;
                colvarRd.IsReadOnly = false;
                
                schema.Columns.Add(colvarRd);
                
                TableSchema.TableColumn colvarCb = new TableSchema.TableColumn(schema);
                colvarCb.ColumnName = "CB";
                colvarCb.DataType = DbType.Boolean;
                colvarCb.MaxLength = 0;
                colvarCb.AutoIncrement = false;
                colvarCb.IsNullable = false;
                colvarCb.IsPrimaryKey = false;
                colvarCb.IsForeignKey = false;
                colvarCb.IsReadOnly = false;
                
                schema.Columns.Add(colvarCb);
                
                TableSchema.TableColumn colvarPr = new TableSchema.TableColumn(schema);
                colvarPr.ColumnName = "PR";
                colvarPr.DataType = DbType.Boolean;
                colvarPr.MaxLength = 0;
                colvarPr.AutoIncrement = false;
                colvarPr.IsNullable = false;
                colvarPr.IsPrimaryKey = false;
                colvarPr.IsForeignKey = false;
                colvarPr.IsReadOnly = false;
                
                schema.Columns.Add(colvarPr);
                
                TableSchema.TableColumn colvarOd = new TableSchema.TableColumn(schema);
                colvarOd.ColumnName = "OD";
                colvarOd.DataType = DbType.Boolean;
                colvarOd.MaxLength = 0;
                colvarOd.AutoIncrement = false;
                colvarOd.IsNullable = false;
                colvarOd.IsPrimaryKey = false;
                colvarOd.IsForeignKey = false;
                colvarOd.IsReadOnly = false;
                
                schema.Columns.Add(colvarOd);
                
                TableSchema.TableColumn colvarNs = new TableSchema.TableColumn(schema);
                colvarNs.ColumnName = "NS";
                colvarNs.DataType = DbType.Boolean;
                colvarNs.MaxLength = 0;
                colvarNs.AutoIncrement = false;
                colvarNs.IsNullable = false;
                colvarNs.IsPrimaryKey = false;
                colvarNs.IsForeignKey = false;
                colvarNs.IsReadOnly = false;
                
                schema.Columns.Add(colvarNs);
                
                // The three SubSector columns are nullable, which is why their properties use int?
                // and string.
                TableSchema.TableColumn colvarSubSectorID = new TableSchema.TableColumn(schema);
                colvarSubSectorID.ColumnName = "SubSectorID";
                colvarSubSectorID.DataType = DbType.Int32;
                colvarSubSectorID.MaxLength = 0;
                colvarSubSectorID.AutoIncrement = false;
                colvarSubSectorID.IsNullable = true;
                colvarSubSectorID.IsPrimaryKey = false;
                colvarSubSectorID.IsForeignKey = false;
                colvarSubSectorID.IsReadOnly = false;
                
                schema.Columns.Add(colvarSubSectorID);
                
                TableSchema.TableColumn colvarSubSectorCode = new TableSchema.TableColumn(schema);
                colvarSubSectorCode.ColumnName = "SubSectorCode";
                colvarSubSectorCode.DataType = DbType.Int32;
                colvarSubSectorCode.MaxLength = 0;
                colvarSubSectorCode.AutoIncrement = false;
                colvarSubSectorCode.IsNullable = true;
                colvarSubSectorCode.IsPrimaryKey = false;
                colvarSubSectorCode.IsForeignKey = false;
                colvarSubSectorCode.IsReadOnly = false;
                
                schema.Columns.Add(colvarSubSectorCode);
                
                TableSchema.TableColumn colvarSubSectorName = new TableSchema.TableColumn(schema);
                colvarSubSectorName.ColumnName = "SubSectorName";
                colvarSubSectorName.DataType = DbType.AnsiString;
                colvarSubSectorName.MaxLength = 500;
                colvarSubSectorName.AutoIncrement = false;
                colvarSubSectorName.IsNullable = true;
                colvarSubSectorName.IsPrimaryKey = false;
                colvarSubSectorName.IsForeignKey = false;
                colvarSubSectorName.IsReadOnly = false;
                
                schema.Columns.Add(colvarSubSectorName);
                
                
                // BaseSchema is assigned before registration, so later reads of Schema skip the
                // build.
                BaseSchema = schema;
                //add this schema to the provider
                //so we can query it later
                DataService.Providers["Calletor"].AddSchema("vSector",schema);
            }
        }
        #endregion
        #region Query Accessor
        /// <summary>
        /// Reading Schema here triggers the lazy build, so a query can be created before any record
        /// exists.
        /// </summary>
        public static Query CreateQuery()
        {
            return new Query(Schema);
        }
        #endregion
        #region .ctors
        /// <summary>
        /// A new in-memory record gets the class defaults and is marked new.
        /// </summary>
        public VSector()
        {
            SetSQLProps();
            SetDefaults();
            MarkNew();
        }

        /// <summary>
        /// With true, the database defaults are forced; with false, no defaults are applied, unlike
        /// the parameterless constructor.
        /// </summary>
        public VSector(bool useDatabaseDefaults)
        {
            SetSQLProps();
            if(useDatabaseDefaults)
            {
                ForceDefaults();
            }
            MarkNew();
        }

        /// <summary>
        /// Loads one row through the base class's key lookup.
        /// </summary>
        public VSector(object keyID)
        {
            SetSQLProps();
            LoadByKey(keyID);
        }

        /// <summary>
        /// Loads the row where the named column equals the value, like VSiteUser("SiteUserID", id)
        /// on the page above.
        /// </summary>
        public VSector(string columnName, object columnValue)
        {
            SetSQLProps();
            LoadByParam(columnName,columnValue);
        }
        #endregion
        #region Props


	    
          
        /// <summary>
        /// Each property reads and writes its column through the base class by its database column
        /// name.
        /// </summary>
        [XmlAttribute("SectorID")]
        [Bindable(true)]
        public int SectorID 
	    {
		    get
		    {
			    return GetColumnValue<int>("SectorID");
		    }
            set 
		    {
			    SetColumnValue("SectorID", value);
            }
        }
	      
        [XmlAttribute("SectorCode")]
        [Bindable(true)]
        public int SectorCode 
	    {
		    get
		    {
			    return GetColumnValue<int>("SectorCode");
		    }
            set 
		    {
			    SetColumnValue("SectorCode", value);
            }
        }
	      
        [XmlAttribute("SectorName")]
        [Bindable(true)]
        public string SectorName 
	    {
		    get
		    {
			    return GetColumnValue<string>("SectorName");
		    }
            set 
		    {
			    SetColumnValue("SectorName", value);
            }
        }
	      
        [XmlAttribute("MediaType")]
        [Bindable(true)]
        public string MediaType 
	    {
		    get
		    {
			    return GetColumnValue<string>("MediaType");
		    }
            set 
		    {
			    SetColumnValue("MediaType", value);
            }
        }
	      
        /// <summary>
        /// The property and XML attribute are named "Tv", but the column is "TV"; the same applies
        /// to Rd, Cb, Pr, Od and Ns.
        /// </summary>
        [XmlAttribute("Tv")]
        [Bindable(true)]
        public bool Tv 
	    {
		    get
		    {
			    return GetColumnValue<bool>("TV");
		    }
            set 
		    {
			    SetColumnValue("TV", value);
            }
        }
	      
        [XmlAttribute("Rd")]
        [Bindable(true)]
        public bool Rd 
	    {
		    get
		    {
			    return GetColumnValue<bool>("RD");
		    }
            set 
		    {
			    SetColumnValue("RD", value);
            }
        }
	      
        [XmlAttribute("Cb")]
        [Bindable(true)]
        public bool Cb 
	    {
		    get
		    {
			    return GetColumnValue<bool>("CB");
		    }
            set 
		    {
			    SetColumnValue("CB", value);
            }
        }
	      
        [XmlAttribute("Pr")]
        [Bindable(true)]
        public bool Pr 
	    {
		    get
		    {
			    return GetColumnValue<bool>("PR");
		    }
            set 
		    {
			    SetColumnValue("PR", value);
            }
        }
	      
        [XmlAttribute("Od")]
        [Bindable(true)]
        public bool Od 
	    {
		    get
		    {
			    return GetColumnValue<bool>("OD");
		    }
            set 
		    {
			    SetColumnValue("OD", value);
            }
        }
	      
        [XmlAttribute("Ns")]
        [Bindable(true)]
        public bool Ns 
	    {
		    get
		    {
			    return GetColumnValue<bool>("NS");
		    }
            set 
		    {
			    SetColumnValue("NS", value);
            }
        }
	      
        /// <summary>
        /// Nullable int, so a null from the view comes back as null instead of zero.
        /// </summary>
        [XmlAttribute("SubSectorID")]
        [Bindable(true)]
        public int? SubSectorID 
	    {
		    get
		    {
			    return GetColumnValue<int?>("SubSectorID");
		    }
            set 
		    {
			    SetColumnValue("SubSectorID", value);
            }
        }
	      
        [XmlAttribute("SubSectorCode")]
        [Bindable(true)]
        public int? SubSectorCode 
	    {
		    get
		    {
			    return GetColumnValue<int?>("SubSectorCode");
		    }
            set 
		    {
			    SetColumnValue("SubSectorCode", value);
            }
        }
	      
        [XmlAttribute("SubSectorName")]
        [Bindable(true)]
        public string SubSectorName 
	    {
		    get
		    {
			    return GetColumnValue<string>("SubSectorName");
		    }
            set 
		    {
			    SetColumnValue("SubSectorName", value);
            }
        }
	    #endregion
	    
        #region IAbstractRecord Members
        /// <summary>
        /// Hides the base generic accessor and only forwards to it, so both give the same result.
        /// </summary>
        public new CT GetColumnValue<CT>(string columnName)
        {
            return base.GetColumnValue<CT>(columnName);
        }

        /// <summary>
        /// Non-generic form that returns the raw value as object, for callers that don't know the
        /// column type.
        /// </summary>
        public object GetColumnValue(string columnName)
        {
            return base.GetColumnValue<object>(columnName);
        }
        #endregion
	    
	    #region Columns Struct
	    /// <summary>
	    /// Column names as static strings for building queries. For example, Columns.Tv gives "TV",
	    /// the database name, not the property name.
	    /// </summary>
	    public struct Columns
	    {
            public static string SectorID = @"SectorID";
            
            public static string SectorCode = @"SectorCode";
            
            public static string SectorName = @"SectorName";
            
            public static string MediaType = @"MediaType";
            
            public static string Tv = @"TV";
            
            public static string Rd = @"RD";
            
            public static string Cb = @"CB";
            
            public static string Pr = @"PR";
            
            public static string Od = @"OD";
            
            public static string Ns = @"NS";
            
            public static string SubSectorID = @"SubSectorID";
            
            public static string SubSectorCode = @"SubSectorCode";
            
            public static string SubSectorName = @"SubSectorName";
	    }
	    #endregion
    }
    /// <summary>
    /// Read-only list type for VNewsLog records, built the same way as VSectorCollection.
    /// </summary>
    [Serializable]
    public class VNewsLogCollection : ReadOnlyList<VNewsLog, VNewsLogCollection>
    {
        public VNewsLogCollection() { }
    }
}
