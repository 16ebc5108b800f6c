/*
 * Exposes CompanyAdvertiser reads and writes as data-object methods that an ObjectDataSource can
 * bind to. Selects return a CompanyAdvertiserCollection filled from a SubSonic query, and deletes
 * go through the record's static Delete and Destroy. Inserts and updates build a CompanyAdvertiser
 * and save it under the current user's name. That name is read once, from the web request or,
 * outside a request, from the thread principal, and is then cached on the controller instance.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.ComponentModel;
using SubSonic;

namespace Calletor
{
    /// <summary>
    /// Controller class for CompanyAdvertiser
    /// </summary>
    [DataObject]
    public class CompanyAdvertiserController
    {
        /// <summary>
        /// Constructing a record here runs its schema setup, so CompanyAdvertiser.Schema is built
        /// and registered before any query in this controller runs.
        /// </summary>
        CompanyAdvertiser thisSchemaLoad = new CompanyAdvertiser();
        string userName = String.Empty;
        protected string UserName
        {
            get
            {
                // An empty string counts as not yet read, so a user whose name is empty causes a
                // fresh lookup on every access.
                if (userName.Length == 0)
                {
                    // HttpContext.Current is null outside an ASP.NET request, such as on a
                    // background thread, so the thread principal is used instead.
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
        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public CompanyAdvertiserCollection FetchAll()
        {
            CompanyAdvertiserCollection coll = new CompanyAdvertiserCollection();
            // A query with no conditions added, so every row of the table is loaded.
            Query qry = new Query(CompanyAdvertiser.Schema);
            coll.LoadAndCloseReader(qry.ExecuteReader());
            return coll;
        }
		
		[DataObjectMethod(DataObjectMethodType.Select, false)]
        public CompanyAdvertiserCollection FetchByID(object CompanyAdvertiserID)
        {
            // Where adds an equality condition on the key column and Load runs it, so the result
            // holds the matching row or is empty when no row has that ID.
            CompanyAdvertiserCollection coll = new CompanyAdvertiserCollection().Where("CompanyAdvertiserID", CompanyAdvertiserID).Load();
            return coll;
        }
		
		[DataObjectMethod(DataObjectMethodType.Select, false)]
        public CompanyAdvertiserCollection FetchByQuery(Query qry)
        {
            CompanyAdvertiserCollection coll = new CompanyAdvertiserCollection();
            coll.LoadAndCloseReader(qry.ExecuteReader());
            return coll;
        }
		
		[DataObjectMethod(DataObjectMethodType.Delete, true)]
        public bool Delete(object CompanyAdvertiserID)
		{
			// Returns true only when exactly one row was affected; a missing ID (0 rows) or any
			// other count gives false.
			return (CompanyAdvertiser.Delete(CompanyAdvertiserID) == 1);
		}
		
		[DataObjectMethod(DataObjectMethodType.Delete, false)]
        public bool Destroy(object CompanyAdvertiserID)
		{
			return (CompanyAdvertiser.Destroy(CompanyAdvertiserID) == 1);
		}
		
		
		/// <summary>
		/// Inserts a record, can be used with the Object Data Source
		/// </summary>
		[DataObjectMethod(DataObjectMethodType.Insert, true)]
	    public void Insert(int? CompanyCode,string AdvertiserName,DateTime? DateAdded,DateTime? DateModify)
	    {
		    CompanyAdvertiser item = new CompanyAdvertiser();
		    
            item.CompanyCode = CompanyCode;
            
            item.AdvertiserName = AdvertiserName;
            
            item.DateAdded = DateAdded;
            
            item.DateModify = DateModify;
            
	    
	        // The record's constructor marked it new, so this Save stores it as a new row.
	        item.Save(UserName);
	    }
	    
	    /// <summary>
		/// Updates a record, can be used with the Object Data Source
		/// </summary>
		[DataObjectMethod(DataObjectMethodType.Update, true)]
	    public void Update(int CompanyAdvertiserID,int? CompanyCode,string AdvertiserName,DateTime? DateAdded,DateTime? DateModify)
	    {
		    // The fresh record is marked old and loaded so that Save writes to the existing row
		    // with this CompanyAdvertiserID instead of inserting one. Without these two calls it
		    // would stay marked new from its constructor.
		    CompanyAdvertiser item = new CompanyAdvertiser();
	        item.MarkOld();
	        item.IsLoaded = true;
		    
		    item.CompanyAdvertiserID = CompanyAdvertiserID;
				
			item.CompanyCode = CompanyCode;
				
			item.AdvertiserName = AdvertiserName;
				
			item.DateAdded = DateAdded;
				
			item.DateModify = DateModify;
				
	        item.Save(UserName);
	    }
	}
}
