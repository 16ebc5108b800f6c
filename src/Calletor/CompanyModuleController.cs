/*
 * Exposes CompanyModule rows to data-bound controls through methods marked with DataObjectMethod
 * attributes: reading all rows, rows by id or by a caller's query, deleting or destroying by id,
 * and inserting or updating from separate column values. Inserts and updates build a CompanyModule
 * entity and save it with the current user name. That name is looked up on first use, from the web
 * request when one exists and otherwise from the thread principal, and then cached for the life of
 * the controller instance.
 */
namespace Calletor
{
	using System;
    using System.ComponentModel;
	using System.Data;
	using System.Data.SqlClient;
	using System.Data.Common;
	using System.Data.OleDb;

	using SubSonic;
	using SubSonic.Utilities;

	/// <summary>
    /// Controller class for CompanyModule
    /// </summary>
    [DataObject]
    public class CompanyModuleController
    {
        // Preload our schema..
        CompanyModule thisSchemaLoad = new CompanyModule();
		/// <summary>
		/// Empty means not yet looked up; if the identity name itself is empty, the lookup repeats
		/// on every access.
		/// </summary>
		private string userName = String.Empty;
		protected string UserName
		{
			get
			{
				if(userName.Length == 0) 
				{
					// Outside a web request HttpContext.Current is null, so the thread principal
					// supplies the name.
					if(System.Web.HttpContext.Current != null)
					{
			userName=System.Web.HttpContext.Current.User.Identity.Name;
					}
					else
					{
			userName=System.Threading.Thread.CurrentPrincipal.Identity.Name;
					}
				}
				return userName;
			}
		}
		
        #region CRUD
        
        /// <summary>
        /// The true flag marks this as the default select method for a data source.
        /// </summary>
        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public CompanyModuleCollection FetchAll()
        {
            CompanyModuleCollection coll = new CompanyModuleCollection();
            Query qry = new Query(CompanyModule.Schema);
            // The query carries no conditions, so every row of the CompanyModule table is loaded.
            coll.LoadAndCloseReader(qry.ExecuteReader());
            return coll;
        }
        
        [DataObjectMethod(DataObjectMethodType.Select, false)] 
        public CompanyModuleCollection FetchByID(object CompanyModuleID)
        {
            // Returns a collection, which is empty when no row has that id.
            CompanyModuleCollection coll = new CompanyModuleCollection().Where("CompanyModuleID", CompanyModuleID).Load();
            return coll;
        }

        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public CompanyModuleCollection FetchByQuery(Query qry)
        {
            CompanyModuleCollection coll = new CompanyModuleCollection();
            coll.LoadAndCloseReader(qry.ExecuteReader());
            return coll;

        }
        [DataObjectMethod(DataObjectMethodType.Delete, true)]
		public bool Delete(object CompanyModuleID)
		{
			// True only when exactly one row was affected; zero rows give false.
			return (CompanyModule.Delete(CompanyModuleID) == 1);
		}
		        
        [DataObjectMethod(DataObjectMethodType.Delete, false)]
        public bool Destroy(object CompanyModuleID)
		{
		    // Same rule as Delete: true only for exactly one affected row.
		    return (CompanyModule.Destroy(CompanyModuleID) == 1);
		}
		
        /// <summary>
        /// Inserts a record, can be used with the Object Data Source
        /// </summary>
        [DataObjectMethod(DataObjectMethodType.Insert, true)]
        public void Insert(int? CompanyCode,int? ModuleID,DateTime DateAdded,DateTime DateModified)
	    {
		    // No CompanyModuleID is set here; the new entity is saved as a fresh row.
		    CompanyModule item = new CompanyModule();
		    
            
            item.CompanyCode = CompanyCode;
            
            item.ModuleID = ModuleID;
            
            item.DateAdded = DateAdded;
            
            item.DateModified = DateModified;
            
	    
	    item.Save(UserName);
	    }
	    
        /// <summary>
        /// Updates a record, can be used with the Object Data Source
        /// </summary>
        [DataObjectMethod(DataObjectMethodType.Update, true)]
        public void Update(int CompanyModuleID,int? CompanyCode,int? ModuleID,DateTime DateAdded,DateTime DateModified)
	    {
		    CompanyModule item = new CompanyModule();
            // Marking the entity old and loaded makes Save write an update for the row with the
            // given CompanyModuleID instead of inserting, without reading that row first.
            item.MarkOld();
            item.IsLoaded = true;
		    
				item.CompanyModuleID = CompanyModuleID;
				
				item.CompanyCode = CompanyCode;
				
				item.ModuleID = ModuleID;
				
				item.DateAdded = DateAdded;
				
				item.DateModified = DateModified;
				
	    // Every listed column is written from the parameters, so a caller must pass current values
	    // for all of them.
	    item.Save(UserName);
	    }
        #endregion
    }
}
