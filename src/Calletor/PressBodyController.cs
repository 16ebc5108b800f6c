/*
 * Serves PressBody data to data-bound controls. FetchAll, FetchByID and FetchByQuery load typed
 * collections, and the delete methods turn an affected-row count into a success flag. Insert and
 * Update each build a fresh record and save it under UserName, which is looked up on first use and
 * kept for that controller instance. Constructing the controller also creates one PressBody, which
 * prepares the table schema before any query is built.
 */
using System;
using SubSonic;

namespace Calletor
{
	/// <summary>
	/// Controller class for PressBody
	/// </summary>
    [System.ComponentModel.DataObject]
    public class PressBodyController 
	{
		// Preload our schema..
        PressBody thisSchemaLoad = new PressBody();
         string userName = String.Empty;
        protected string UserName
        {
            get
            {
                // A non-empty name is kept for later calls, but an empty one is looked up again
                // every time.
                if (userName.Length == 0) 
                { 
                    // The web request's user wins when a request exists; otherwise the thread
                    // principal's name is used.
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
        public PressBodyCollection FetchAll()
        {
            PressBodyCollection coll = new PressBodyCollection();
            // A query with no conditions, so the collection receives every row in the table.
            Query qry = new Query(PressBody.Schema);
            coll.LoadAndCloseReader(qry.ExecuteReader());
            return coll; 
        }

        [System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, false)]
        public PressBodyCollection FetchByID(object PressBodyCode)
        {
            // Matches on the PressBodyCode column and returns every matching row, which may be
            // none.
            PressBodyCollection coll = new PressBodyCollection().Where("PressBodyCode", PressBodyCode).Load();
            return coll;
        }

        [System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, false)]
        public PressBodyCollection FetchByQuery(Query qry)
        {
            PressBodyCollection coll = new PressBodyCollection();
            coll.LoadAndCloseReader(qry.ExecuteReader());
            return coll;
        }

        [System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Delete, true)]
        public bool Delete(object PressBodyCode)
        {
            // Only exactly one affected row counts as success; no match, or several, gives false.
            return (PressBody.Delete(PressBodyCode) == 1);
        }

        [System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Delete, false)]
        public bool Destroy(object PressBodyCode)
        {
            // Uses the same one-row test as Delete and is marked as the non-default delete for
            // data binding.
            return (PressBody.Destroy(PressBodyCode) == 1);
        }
		
		
		
		
	    [System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Insert, true)]
        public void Insert(int PressBodyCode, string PressBodyName, DateTime DateAdded, DateTime DateModified)
	    {
		    PressBody item = new PressBody();
		    
            item.PressBodyCode = PressBodyCode;
            
            item.PressBodyName = PressBodyName;
            
            item.DateAdded = DateAdded;
            
            item.DateModified = DateModified;
            
	    
		    // Stored as a new row, so PressBodyID is left for the database to supply.
		    item.Save(UserName);
	    }
	    
	    [System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Update, true)]
        public void Update(int PressBodyID,int PressBodyCode, string PressBodyName, DateTime DateAdded, DateTime DateModified)
	    {
		    PressBody item = new PressBody();
		    // MarkOld and IsLoaded together make Save treat the fresh object as an existing row
		    // and update it. Without them, Save would insert a new row.
		    item.MarkOld();
		    item.IsLoaded = true;
		    
			// Every column, including both dates, is replaced with the argument values, so callers
			// must pass current values for anything they keep unchanged.
			item.PressBodyID = PressBodyID;
				
			item.PressBodyCode = PressBodyCode;
				
			item.PressBodyName = PressBodyName;
				
			item.DateAdded = DateAdded;
				
			item.DateModified = DateModified;
				
	        item.Save(UserName);
	    }
    }
}
