/*
 * Exposes create, read, update and delete operations on OutdoorLog records through the SubSonic
 * data layer, with each public method tagged for ASP.NET data-source binding. Reads either run a
 * Query against the OutdoorLog schema or filter a collection, and load the resulting rows into an
 * OutdoorLogCollection. Delete and Destroy report success only when exactly one row is affected.
 * Insert and Update copy every argument onto a new OutdoorLog object and save it under the name
 * held by UserName, which each controller instance resolves lazily and then caches.
 */
using System;
using System.Data;
using SubSonic;
using System.ComponentModel;
using System.Web;
namespace Calletor
{
	/// <summary>
	/// Controller class for Outdoor_Log
	/// </summary>
    [DataObject]
	public class OutdoorLogController
    {
        // Preload our schema..
        OutdoorLog thisSchemaLoad = new OutdoorLog();
        /// <summary>
        /// An empty string means the name has not been resolved yet. Because the check is on
        /// length, an identity whose name is itself empty is looked up again on every access.
        /// </summary>
        private string userName = String.Empty;
        protected string UserName 
		{
			get 
			{
				if (userName.Length == 0) 
				{ 
					// HttpContext.Current is null outside a web request, such as on a background
					// thread, so the name then comes from the thread's principal instead.
					if (HttpContext.Current != null)
					{
						userName=HttpContext.Current.User.Identity.Name;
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
        /// The true flag marks this as the default select method that data-bound designers pick.
        /// </summary>
        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public OutdoorLogCollection FetchAll()
        {
            OutdoorLogCollection coll = new OutdoorLogCollection();
            Query qry = new Query(OutdoorLog.Schema);
            // Runs an unfiltered query over the OutdoorLog schema, so every row in the table is
            // loaded into memory at once.
            coll.LoadAndCloseReader(qry.ExecuteReader());
            return coll;
        }
        
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public OutdoorLogCollection FetchByID(object OutdoorLogID)
        {
            // Matches on the OutdoorLogID column. When no row matches, the collection comes back
            // empty rather than null.
            OutdoorLogCollection coll = new OutdoorLogCollection().Where("OutdoorLogID", OutdoorLogID).Load();
            return coll;
        }
        
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public OutdoorLogCollection FetchByQuery(Query qry)
        {
            OutdoorLogCollection coll = new OutdoorLogCollection();
            // The caller's Query runs as given. Nothing here checks that it targets the OutdoorLog
            // table before its rows are loaded as OutdoorLog items.
            coll.LoadAndCloseReader(qry.ExecuteReader());
            return coll;
        }
        
        [DataObjectMethod(DataObjectMethodType.Delete, true)]
        public bool Delete(object OutdoorLogID)
	    {
		    // A count of 0, as for an unknown ID, gives false. Only a count of exactly 1 gives
		    // true.
		    return (OutdoorLog.Delete(OutdoorLogID) == 1);
	    }
	    
	    [DataObjectMethod(DataObjectMethodType.Delete, false)]
	    public bool Destroy(object OutdoorLogID)
	    {
		    // Uses the same success rule as Delete, but calls OutdoorLog.Destroy instead of
		    // OutdoorLog.Delete.
		    return (OutdoorLog.Destroy(OutdoorLogID) == 1);
	    }
    	
	    
        [DataObjectMethod(DataObjectMethodType.Insert, true)]
	    public void Insert(byte? CountryID,DateTime? RFDate,int? MediaCode,int? TimeStart,int? TimeEnd,string TimeStartFormatted,string TimeEndFormatted,int? Size,string Quality,decimal? RealCost,string LatLong,int? NoOfAds,int? TotalAdsInThatLocation,int? TypeOfAds,int? VisibilityCode,DateTime? VerificationDate,string VerificationDesc,int? CarrierCode,int? ProdVersionID,int? ProductID,int? CategoryID,int? SubSectorID,int? SectorID,int? BrandID,int? AdvertiserID,int? AgencyID,string BetweenAvenue,int? PhotoCode,DateTime DateAdded,DateTime DateModified)
	    {
		    // A fresh object has not been marked old, so the save below inserts a new row.
		    // DateAdded and DateModified are stored exactly as the caller passes them.
		    OutdoorLog item = new OutdoorLog();
		    
            item.CountryID = CountryID;
            
            item.RFDate = RFDate;
            
            item.MediaCode = MediaCode;
            
            item.TimeStart = TimeStart;
            
            item.TimeEnd = TimeEnd;
            
            item.TimeStartFormatted = TimeStartFormatted;
            
            item.TimeEndFormatted = TimeEndFormatted;
            
            item.Size = Size;
            
            item.Quality = Quality;
            
            item.RealCost = RealCost;
            
            item.LatLong = LatLong;
            
            item.NoOfAds = NoOfAds;
            
            item.TotalAdsInThatLocation = TotalAdsInThatLocation;
            
            item.TypeOfAds = TypeOfAds;
            
            item.VisibilityCode = VisibilityCode;
            
            item.VerificationDate = VerificationDate;
            
            item.VerificationDesc = VerificationDesc;
            
            item.CarrierCode = CarrierCode;
            
            item.ProdVersionID = ProdVersionID;
            
            item.ProductID = ProductID;
            
            item.CategoryID = CategoryID;
            
            item.SubSectorID = SubSectorID;
            
            item.SectorID = SectorID;
            
            item.BrandID = BrandID;
            
            item.AdvertiserID = AdvertiserID;
            
            item.AgencyID = AgencyID;
            
            item.BetweenAvenue = BetweenAvenue;
            
            item.PhotoCode = PhotoCode;
            
            item.DateAdded = DateAdded;
            
            item.DateModified = DateModified;
            
	    
		    // The resolved user name is passed to Save along with the record.
		    item.Save(UserName);
	    }
	    
        [DataObjectMethod(DataObjectMethodType.Update, true)]
	    public void Update(int OutdoorLogID,byte? CountryID,DateTime? RFDate,int? MediaCode,int? TimeStart,int? TimeEnd,string TimeStartFormatted,string TimeEndFormatted,int? Size,string Quality,decimal? RealCost,string LatLong,int? NoOfAds,int? TotalAdsInThatLocation,int? TypeOfAds,int? VisibilityCode,DateTime? VerificationDate,string VerificationDesc,int? CarrierCode,int? ProdVersionID,int? ProductID,int? CategoryID,int? SubSectorID,int? SectorID,int? BrandID,int? AdvertiserID,int? AgencyID,string BetweenAvenue,int? PhotoCode,DateTime DateAdded,DateTime DateModified)
	    {
		    OutdoorLog item = new OutdoorLog();
		    // MarkOld makes Save issue an UPDATE keyed on OutdoorLogID instead of an INSERT.
		    // Without it, this call would add a duplicate row.
		    item.MarkOld();
		    item.IsLoaded = true;
		    
			// The existing row is never fetched first. Every column is overwritten with the given
			// arguments, so a null argument clears that column in the stored row.
			item.OutdoorLogID = OutdoorLogID;
				
			item.CountryID = CountryID;
				
			item.RFDate = RFDate;
				
			item.MediaCode = MediaCode;
				
			item.TimeStart = TimeStart;
				
			item.TimeEnd = TimeEnd;
				
			item.TimeStartFormatted = TimeStartFormatted;
				
			item.TimeEndFormatted = TimeEndFormatted;
				
			item.Size = Size;
				
			item.Quality = Quality;
				
			item.RealCost = RealCost;
				
			item.LatLong = LatLong;
				
			item.NoOfAds = NoOfAds;
				
			item.TotalAdsInThatLocation = TotalAdsInThatLocation;
				
			item.TypeOfAds = TypeOfAds;
				
			item.VisibilityCode = VisibilityCode;
				
			item.VerificationDate = VerificationDate;
				
			item.VerificationDesc = VerificationDesc;
				
			item.CarrierCode = CarrierCode;
				
			item.ProdVersionID = ProdVersionID;
				
			item.ProductID = ProductID;
				
			item.CategoryID = CategoryID;
				
			item.SubSectorID = SubSectorID;
				
			item.SectorID = SectorID;
				
			item.BrandID = BrandID;
				
			item.AdvertiserID = AdvertiserID;
				
			item.AgencyID = AgencyID;
				
			item.BetweenAvenue = BetweenAvenue;
				
			item.PhotoCode = PhotoCode;
				
			item.DateAdded = DateAdded;
				
			item.DateModified = DateModified;
				
	    
		    // If no row has this OutdoorLogID, nothing in this method detects it.
		    item.Save(UserName);
	    }
    }
}
