/*
 * Exposes Advertiser rows to data-bound controls, such as an ObjectDataSource, through select,
 * delete, insert and update methods that the DataObjectMethod attributes advertise. Reads run
 * through SubSonic queries into an AdvertiserCollection. Writes build an Advertiser in memory and
 * save it under the current user's name, which the UserName property resolves once and then
 * caches. Insert leaves the record new so that Save adds a row. Update first marks the record old
 * and loaded so that Save changes the existing row whose AdvertiserID it was given.
 */
using System;
using SubSonic;

namespace Calletor
{
   	/// <summary>
	/// Controller class for Advertiser
	/// </summary>
	[System.ComponentModel.DataObject]
	public class AdvertiserController
	{
        // Preload our schema..
        Advertiser thisSchemaLoad = new Advertiser();
        /// <summary>
        /// Caches the resolved user name for this controller instance; it starts empty so that the
        /// first read of UserName fills it.
        /// </summary>
        private string userName = string.Empty;
        protected string UserName
        {
            get
            {
                // The lookup runs again on every read while the cached name is still empty, for
                // example when the identity has no name.
                if (userName.Length == 0) 
                { 
                    // HttpContext.Current is null outside an ASP.NET request, such as in a service
                    // or a test, so the thread's principal is used instead.
                    if (System.Web.HttpContext.Current != null)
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
	    
        /// <summary>
        /// The attribute lets design-time tools list this as a Select method; true marks it as the
        /// default Select for the class.
        /// </summary>
        [System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, true)]
        public AdvertiserCollection FetchAll()
        {
            AdvertiserCollection coll = new AdvertiserCollection();
            // A query on the bare schema has no conditions, so every Advertiser row is read, and
            // LoadAndCloseReader closes the reader once it has been consumed.
            Query qry = new Query(Advertiser.Schema);
            coll.LoadAndCloseReader(qry.ExecuteReader());
            return coll;
        }
        
        [System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, false)]
        public AdvertiserCollection FetchByID(object AdvertiserID)
        {
            // Filters on the AdvertiserID column and returns a collection rather than a single
            // record; no match gives an empty collection.
            AdvertiserCollection coll = new AdvertiserCollection().Where("AdvertiserID", AdvertiserID).Load();
            return coll;
        }
        [System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, false)]
        public AdvertiserCollection FetchByQuery(Query qry)
        {
            // The caller's query runs exactly as built, and its rows are mapped into Advertiser
            // records.
            AdvertiserCollection coll = new AdvertiserCollection();
            coll.LoadAndCloseReader(qry.ExecuteReader());
            return coll;
        }
        [System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Delete, true)]
        public bool Delete(object AdvertiserID)
	    {
		    // Returns true only when Advertiser.Delete reports exactly 1; a result of 0 or more
		    // than 1 gives false.
		    return (Advertiser.Delete(AdvertiserID) == 1);
	    }
	    [System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Delete, false)]
	    public bool Destroy(object AdvertiserID)
	    {
		    // Same result rule as Delete: true only for a count of exactly 1.
		    return (Advertiser.Destroy(AdvertiserID) == 1);
	    }
	    
	    
	    [System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Insert, true)]
        public void Insert(int AdvertiserCode, string AdvertiserName, string MediaType, bool Tv, bool Rd, bool Cb, bool Pr, bool Od, bool Ns, DateTime DateAdded, DateTime DateModified, bool InX)
	    {
		    // No AdvertiserID is taken, so this method never sets the new row's key.
		    Advertiser item = new Advertiser();
            
            item.AdvertiserCode = AdvertiserCode;
            
            item.AdvertiserName = AdvertiserName;
            
            item.MediaType = MediaType;
            
            item.Tv = Tv;
            
            item.Rd = Rd;
            
            item.Cb = Cb;
            
            item.Pr = Pr;
            
            item.Od = Od;
            
            item.Ns = Ns;
            
            item.DateAdded = DateAdded;
            
            item.DateModified = DateModified;
            
            item.InX = InX;
            
        
		    // The name from UserName is handed to Save as the user performing the change.
		    item.Save(UserName);
	    }
	    
	    [System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Update, true)]
	    public void Update(int AdvertiserID, int AdvertiserCode, string AdvertiserName, string MediaType, bool Tv, bool Rd, bool Cb, bool Pr, bool Od, bool Ns, DateTime DateAdded, DateTime DateModified, bool InX)
	    {
		    Advertiser item = new Advertiser();
            // MarkOld and IsLoaded make the fresh object look like a record read from the
            // database, so Save issues an update instead of an insert.
            item.MarkOld();
            item.IsLoaded = true;
		    
			item.AdvertiserID = AdvertiserID;
            
			item.AdvertiserCode = AdvertiserCode;
            
			item.AdvertiserName = AdvertiserName;
            
			item.MediaType = MediaType;
            
			item.Tv = Tv;
            
			item.Rd = Rd;
            
			item.Cb = Cb;
            
			item.Pr = Pr;
            
			item.Od = Od;
            
			item.Ns = Ns;
            
			item.DateAdded = DateAdded;
            
			item.DateModified = DateModified;
            
			item.InX = InX;
            // Every column is overwritten with the values passed in, so a caller must supply the
            // current values of any field it does not mean to change.
            item.Save(UserName);
        }
	}
}
