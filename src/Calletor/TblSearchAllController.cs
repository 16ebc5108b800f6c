/*
 * Exposes tblSearchAll to ASP.NET data-bound controls through methods marked with
 * DataObjectMethod, one default method for each of select, delete, insert and update. Reads return
 * a TblSearchAllCollection filled from a SubSonic query reader, and deletes report true only when
 * exactly one row was affected. Insert and Update build a TblSearchAll from their arguments and
 * save it under UserName. UserName is worked out per controller instance from the web request user
 * or, outside a request, the thread principal.
 */
using System;
using System.ComponentModel;
using System.Data;
using SubSonic;
using SubSonic.Utilities;

namespace Calletor
{
// <summary>
// Controller class for tblSearchAll
// </summary>
[DataObject]
public class TblSearchAllController
{

        // Preload our schema..
        TblSearchAll thisSchemaLoad = new TblSearchAll();
        /// <summary>
        /// userName starts empty and is filled on first use of UserName. Constructing the
        /// controller also creates thisSchemaLoad, which builds the table schema.
        /// </summary>
        string userName = String.Empty;
        protected string UserName
		{
		    get
		    {
		        // The name is kept only once it is non-empty. If the lookup yields an empty name,
		        // the next read of UserName looks it up again.
		        if(userName.Length == 0) 
		        {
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
	
	    /// <summary>
	    /// Default select method: returns every row of the table, with no filter and no ordering.
	    /// </summary>
	    [DataObjectMethod(DataObjectMethodType.Select, true)]
        public TblSearchAllCollection FetchAll()
        {
            TblSearchAllCollection coll = new TblSearchAllCollection();
            Query qry = new Query(TblSearchAll.Schema);
            // LoadAndCloseReader fills the collection from the reader and closes it once loading
            // is done.
            coll.LoadAndCloseReader(qry.ExecuteReader());
            return coll;
        }

        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public TblSearchAllCollection FetchByID(object Id)
        {
            // Filters on the ID column, so the result holds the one matching row, or is empty when
            // none matches.
            TblSearchAllCollection coll= new TblSearchAllCollection().Where("ID", Id).Load();
            return coll;
        }
		
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public TblSearchAllCollection FetchByQuery(Query qry)
        {
            // Runs a query the caller built, for instance from TblSearchAll.CreateQuery(), and
            // loads whatever rows it returns.
            TblSearchAllCollection coll = new TblSearchAllCollection();
            coll.LoadAndCloseReader(qry.ExecuteReader());
            return coll;
        }

        [DataObjectMethod(DataObjectMethodType.Delete, true)]
        public bool Delete(object Id)
        {
            // Compares the affected row count with 1, so an unknown Id gives 0 and therefore
            // false.
            return (TblSearchAll.Delete(Id) == 1);
        }
        [DataObjectMethod(DataObjectMethodType.Delete, false)]
        public bool Destroy(object Id)
        {
            // Same result rule as Delete, but calling the base record's Destroy.
            return (TblSearchAll.Destroy(Id) == 1);
        }	
        [DataObjectMethod(DataObjectMethodType.Insert, true)]
        public void Insert(int SiteUserID,string MediaType,string TVChannels,string RadioChannels,string CableChannels,string PressMedia,string InternetMedia,string Sector,string SubSector,string Category,string Advertiser,string Agency,string Product,bool? Iscategory,bool? IsProduct,bool? IsAdvertiser,string Layout)
	    {
		    TblSearchAll item = new TblSearchAll();
		    
            item.SiteUserID = SiteUserID;
            
            item.MediaType = MediaType;
            
            item.TVChannels = TVChannels;
            
            item.RadioChannels = RadioChannels;
            
            item.CableChannels = CableChannels;
            
            item.PressMedia = PressMedia;
            
            item.InternetMedia = InternetMedia;
            
            item.Sector = Sector;
            
            item.SubSector = SubSector;
            
            item.Category = Category;
            
            item.Advertiser = Advertiser;
            
            item.Agency = Agency;
            
            item.Product = Product;
            
            item.Iscategory = Iscategory;
            
            item.IsProduct = IsProduct;
            
            item.IsAdvertiser = IsAdvertiser;
            
            item.Layout = Layout;
            
	    
		    // Unlike the static TblSearchAll.Insert, this saves under the cached UserName.
		    item.Save(UserName);
	    }
	    
	    
        [DataObjectMethod(DataObjectMethodType.Update, true)]
        public void Update(int Id,int SiteUserID,string MediaType,string TVChannels,string RadioChannels,string CableChannels,string PressMedia,string InternetMedia,string Sector,string SubSector,string Category,string Advertiser,string Agency,string Product,bool? Iscategory,bool? IsProduct,bool? IsAdvertiser,string Layout)
	    {
		    TblSearchAll item = new TblSearchAll();
		    
			    item.Id = Id;
            
            item.SiteUserID = SiteUserID;
            
            item.MediaType = MediaType;
            
            item.TVChannels = TVChannels;
            
            item.RadioChannels = RadioChannels;
            
            item.CableChannels = CableChannels;
            
            item.PressMedia = PressMedia;
            
            item.InternetMedia = InternetMedia;
            
            item.Sector = Sector;
            
            item.SubSector = SubSector;
            
            item.Category = Category;
            
            item.Advertiser = Advertiser;
            
            item.Agency = Agency;
            
            item.Product = Product;
            
            item.Iscategory = Iscategory;
            
            item.IsProduct = IsProduct;
            
            item.IsAdvertiser = IsAdvertiser;
            
            item.Layout = Layout;
            
		    // MarkOld plays the role of IsNew = false in the static Update. The record that was
		    // never loaded is saved as an update of row Id, with every column overwritten by the
		    // arguments.
		    item.MarkOld();
	    
		    item.Save(UserName);
	    }
}
}
