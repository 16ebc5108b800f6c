/*
 * Gives data-bound controls select, delete, insert and update access to
 * CompanyNewCommercialCategory rows. The public methods carry DataObjectMethod attributes so
 * designers can find them, and the true flag marks the default for each kind. Reads fill a typed
 * collection from a query's reader. Writes build a new record from the arguments and save it under
 * a user name that is cached on first use. Constructing the controller also constructs one record,
 * which prepares the table schema ahead of the first query.
 */
using System;
using SubSonic;

namespace Calletor
{
	/// <summary>
	/// Controller class for CompanyNewCommercialCategory
	/// </summary>
    [System.ComponentModel.DataObject]
    public class CompanyNewCommercialCategoryController 
	{
		// Preload our schema..
        CompanyNewCommercialCategory thisSchemaLoad = new CompanyNewCommercialCategory();
         string userName = String.Empty;
        protected string UserName
        {
            get
            {
                // An empty cached value is resolved again on each read, so an anonymous user with
                // an empty name never gets cached.
                if (userName.Length == 0) 
                { 
                    // The request's user is preferred when a web request is active; otherwise the
                    // thread's current principal is used.
                    if (System.Web.HttpContext.Current != null)
                    {
                        userName = System.Web.HttpContext.Current.User.Identity.Name;
                    }
                    else
                    {
                        userName = System.Threading.Thread.CurrentPrincipal.Identity.Name;
                    }
                }
                return userName;
            }
        }
        		
	    [System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, true)]
        public CompanyNewCommercialCategoryCollection FetchAll()
        {
            CompanyNewCommercialCategoryCollection coll = new CompanyNewCommercialCategoryCollection();
            Query qry = new Query(CompanyNewCommercialCategory.Schema);
            // The query carries no conditions, so every row of the table is loaded into the
            // collection.
            coll.LoadAndCloseReader(qry.ExecuteReader());
            return coll; 
        }

        [System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, false)]
        public CompanyNewCommercialCategoryCollection FetchByID(object CompanyNewCommercialCategoryID)
        {
            // Despite the method name, the argument is compared against the
            // CompanyNewCommercialCategoryID column, and the result is a collection that is empty
            // when nothing matches.
            CompanyNewCommercialCategoryCollection coll = new CompanyNewCommercialCategoryCollection().Where("CompanyNewCommercialCategoryID", CompanyNewCommercialCategoryID).Load();
            return coll;
        }

        [System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, false)]
        public CompanyNewCommercialCategoryCollection FetchByQuery(Query qry)
        {
            CompanyNewCommercialCategoryCollection coll = new CompanyNewCommercialCategoryCollection();
            // Runs whatever conditions the caller built into the query; the reader is closed once
            // the collection is filled.
            coll.LoadAndCloseReader(qry.ExecuteReader());
            return coll;
        }

        [System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Delete, true)]
        public bool Delete(object CompanyNewCommercialCategoryID)
        {
            // Succeeds only if the call reports exactly one affected row, so a missing key returns
            // false rather than throwing here.
            return (CompanyNewCommercialCategory.Delete(CompanyNewCommercialCategoryID) == 1);
        }

        [System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Delete, false)]
        public bool Destroy(object CompanyNewCommercialCategoryID)
        {
            // Returns true under the same one-row rule as Delete; it is registered as the
            // secondary delete method.
            return (CompanyNewCommercialCategory.Destroy(CompanyNewCommercialCategoryID) == 1);
        }
		
		
		
		
	    [System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Insert, true)]
        public void Insert(int? CompanyCode, int NewCommercialCategoryCode, DateTime DateAdded, DateTime DateModified)
	    {
		    CompanyNewCommercialCategory item = new CompanyNewCommercialCategory();
		    
            // CompanyCode is the only nullable argument, and a null is passed straight through to
            // the record.
            item.CompanyCode = CompanyCode;
            
            item.NewCommercialCategoryCode = NewCommercialCategoryCode;
            
            item.DateAdded = DateAdded;
            
            item.DateModified = DateModified;
            
	    
		    // Saved as a new record, so the database assigns CompanyNewCommercialCategoryID.
		    item.Save(UserName);
	    }
	    
	    [System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Update, true)]
        public void Update(int CompanyNewCommercialCategoryID,int? CompanyCode, int NewCommercialCategoryCode, DateTime DateAdded, DateTime DateModified)
	    {
		    CompanyNewCommercialCategory item = new CompanyNewCommercialCategory();
		    // MarkOld together with IsLoaded makes Save write an update for this ID instead of an
		    // insert; dropping them turns the call into an insert.
		    item.MarkOld();
		    item.IsLoaded = true;
		    
			// The ID set here selects the row being updated; every other column is taken from the
			// arguments, including the dates.
			item.CompanyNewCommercialCategoryID = CompanyNewCommercialCategoryID;
				
			item.CompanyCode = CompanyCode;
				
			item.NewCommercialCategoryCode = NewCommercialCategoryCode;
				
			item.DateAdded = DateAdded;
				
			item.DateModified = DateModified;
				
	        item.Save(UserName);
	    }
    }
}
