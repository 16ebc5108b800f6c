/*
 * Exposes Carrier rows to data-bound controls through methods tagged for designer discovery.
 * Fetches fill a collection from a query reader, and deletes report whether exactly one row was
 * affected. Insert and Update copy their arguments onto a fresh Carrier and save it under the
 * current user's name. UserName resolves that name lazily for each controller instance, and the
 * preloaded Carrier field readies the schema before any query runs.
 */
using System;
using SubSonic;

namespace Calletor
{
	/// <summary>
	/// Controller class for Carrier
	/// </summary>
    [System.ComponentModel.DataObject]
    public class CarrierController 
	{
		// Preload our schema..
        Carrier thisSchemaLoad = new Carrier();
         string userName = String.Empty;
        protected string UserName
        {
            get
            {
                // Only an empty cache triggers a lookup, so a user whose resolved name is empty is
                // looked up again on every read.
                if (userName.Length == 0) 
                { 
                    // Inside a web request the name comes from the request's user; elsewhere the
                    // thread principal supplies it.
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
        public CarrierCollection FetchAll()
        {
            CarrierCollection coll = new CarrierCollection();
            Query qry = new Query(Carrier.Schema);
            coll.LoadAndCloseReader(qry.ExecuteReader());
            return coll; 
        }

        [System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, false)]
        public CarrierCollection FetchByID(object CarrierCode)
        {
            // Filters on the CarrierCode column, so the result is a collection that may hold zero
            // or several rows rather than one record.
            CarrierCollection coll = new CarrierCollection().Where("CarrierCode", CarrierCode).Load();
            return coll;
        }

        [System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, false)]
        public CarrierCollection FetchByQuery(Query qry)
        {
            CarrierCollection coll = new CarrierCollection();
            coll.LoadAndCloseReader(qry.ExecuteReader());
            return coll;
        }

        [System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Delete, true)]
        public bool Delete(object CarrierCode)
        {
            // True only when the call reports exactly one affected row; zero, or more than one,
            // both give false.
            return (Carrier.Delete(CarrierCode) == 1);
        }

        [System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Delete, false)]
        public bool Destroy(object CarrierCode)
        {
            // Same one-row rule as Delete; the false flag marks this as the non-default delete
            // method for data binding.
            return (Carrier.Destroy(CarrierCode) == 1);
        }
		
		
		
		
	    [System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Insert, true)]
        public void Insert(int CarrierCode, string CarrierName, DateTime DateAdded, DateTime DateModified)
	    {
		    Carrier item = new Carrier();
		    
            item.CarrierCode = CarrierCode;
            
            item.CarrierName = CarrierName;
            
            item.DateAdded = DateAdded;
            
            item.DateModified = DateModified;
            
	    
		    item.Save(UserName);
	    }
	    
	    [System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Update, true)]
        public void Update(int CarrierID,int CarrierCode, string CarrierName, DateTime DateAdded, DateTime DateModified)
	    {
		    Carrier item = new Carrier();
		    // Marking the fresh object old and loaded makes Save update an existing row instead of
		    // inserting. Without these two calls the values would go in as a new row.
		    item.MarkOld();
		    item.IsLoaded = true;
		    
			// Every column is overwritten from the arguments, so callers must pass current values
			// even for fields they do not mean to change.
			item.CarrierID = CarrierID;
				
			item.CarrierCode = CarrierCode;
				
			item.CarrierName = CarrierName;
				
			item.DateAdded = DateAdded;
				
			item.DateModified = DateModified;
				
	        item.Save(UserName);
	    }
    }
}
