/*
 * Offers select, insert, update and delete on commercial log rows in the shape an ASP.NET
 * ObjectDataSource expects, with one method of each kind marked as the default. Reads load a
 * NewCommercialLogCollection from a built or a given query. Writes copy each parameter onto a
 * NewCommercialLog and save it under the UserName identity. The field that creates a
 * NewCommercialLog when the controller is built loads the table schema first.
 */
using System;
using System.ComponentModel;
using SubSonic;
using SubSonic.Utilities;
namespace Calletor{
    /// <summary>
    /// Controller class for Calletor.NewCommercialLog
    /// </summary>
    [System.ComponentModel.DataObject]
    public class NewCommercialLogController
    {
        // Preload our schema..
        NewCommercialLog thisSchemaLoad = new NewCommercialLog();
        string userName = String.Empty;
        /// <summary>
        /// Reads the identity once per controller instance and keeps it: the web request user when
        /// an HttpContext exists, and the thread principal otherwise. Only a non-empty name is
        /// kept.
        /// </summary>
        protected string UserName
        {
            get
            {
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
        
        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public NewCommercialLogCollection FetchAll()
        {
            NewCommercialLogCollection coll = new NewCommercialLogCollection();
            Query qry = new Query(NewCommercialLog.Schema);
            // A query on the full schema with no conditions, so every row is loaded.
            coll.LoadAndCloseReader(qry.ExecuteReader());
            return coll;
        }
        
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public NewCommercialLogCollection FetchByID(object NewCommercialLogID)
        {
            // Filters on the NewCommercialLogID column; an unknown id gives an empty collection
            // rather than an error.
            NewCommercialLogCollection coll = new NewCommercialLogCollection().Where("NewCommercialLogID", NewCommercialLogID).Load();
            return coll;
        }

        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public NewCommercialLogCollection FetchByQuery(Query qry)
        {
            // Runs the caller's query as given; LoadAndCloseReader closes the reader after the
            // rows are copied.
            NewCommercialLogCollection coll = new NewCommercialLogCollection();
            coll.LoadAndCloseReader(qry.ExecuteReader());
            return coll;
        }
        
        [DataObjectMethod(DataObjectMethodType.Delete, true)]
        public bool Delete(object NewCommercialLogID)
        {
            
            // True only when the call returns 1; zero affected rows, as for an id that no longer
            // exists, gives false.
            return (NewCommercialLog.Delete(NewCommercialLogID)==1);
        }
        
        [DataObjectMethod(DataObjectMethodType.Delete, false)]
        public bool Destroy(object NewCommercialLogID)
        {
            return (NewCommercialLog.Destroy(NewCommercialLogID)==1);
        }
        
        
        
        
        /// <summary>
        /// The nullable parameters match nullable columns, so passing null leaves that column null
        /// in the new row. RFDate, DateAdded and DateModified are plain DateTime values and must
        /// always be given.
        /// </summary>
        [DataObjectMethod(DataObjectMethodType.Insert, true)]
        public  void Insert(System.Nullable<byte> CountryID ,System.DateTime RFDate ,System.Nullable<int> TimeStart ,System.Nullable<int> TimeEnd ,System.Nullable<int> MediaCode ,string MediaType ,System.Nullable<int> ProductID ,System.Nullable<int> CategoryID ,System.Nullable<int> SectorID ,System.Nullable<int> SubSectorID ,System.Nullable<int> BrandID ,System.Nullable<int> AdvertiserID ,string VideoAudioImage ,System.DateTime DateAdded ,System.DateTime DateModified    )
	    {
		    NewCommercialLog item = new NewCommercialLog();
		    
            item.CountryID = CountryID;
            
            item.RFDate = RFDate;
            
            item.TimeStart = TimeStart;
            
            item.TimeEnd = TimeEnd;
            
            item.MediaCode = MediaCode;
            
            item.MediaType = MediaType;
            
            item.ProductID = ProductID;
            
            item.CategoryID = CategoryID;
            
            item.SectorID = SectorID;
            
            item.SubSectorID = SubSectorID;
            
            item.BrandID = BrandID;
            
            item.AdvertiserID = AdvertiserID;
            
            item.VideoAudioImage = VideoAudioImage;
            
            item.DateAdded = DateAdded;
            
            item.DateModified = DateModified;
            
	    
		    item.Save(UserName);
	    }

        [DataObjectMethod(DataObjectMethodType.Update, true)]
        public  void Update(long NewCommercialLogID, System.Nullable<byte> CountryID ,System.DateTime RFDate ,System.Nullable<int> TimeStart ,System.Nullable<int> TimeEnd ,System.Nullable<int> MediaCode ,string MediaType ,System.Nullable<int> ProductID ,System.Nullable<int> CategoryID ,System.Nullable<int> SectorID ,System.Nullable<int> SubSectorID ,System.Nullable<int> BrandID ,System.Nullable<int> AdvertiserID ,string VideoAudioImage ,System.DateTime DateAdded ,System.DateTime DateModified    )
	    {
		    NewCommercialLog item = new NewCommercialLog();
		    // MarkOld and IsLoaded make Save issue an update for the row keyed by
		    // NewCommercialLogID instead of an insert. Every column is assigned, so a null
		    // parameter clears that column and no stored value survives unless it is passed back
		    // in.
		    item.MarkOld();
			item.IsLoaded = true;
		    
			item.NewCommercialLogID = NewCommercialLogID;
				
			item.CountryID = CountryID;
				
			item.RFDate = RFDate;
				
			item.TimeStart = TimeStart;
				
			item.TimeEnd = TimeEnd;
				
			item.MediaCode = MediaCode;
				
			item.MediaType = MediaType;
				
			item.ProductID = ProductID;
				
			item.CategoryID = CategoryID;
				
			item.SectorID = SectorID;
				
			item.SubSectorID = SubSectorID;
				
			item.BrandID = BrandID;
				
			item.AdvertiserID = AdvertiserID;
				
			item.VideoAudioImage = VideoAudioImage;
				
			item.DateAdded = DateAdded;
				
			item.DateModified = DateModified;
				
	        item.Save(UserName);
	    }
    }
}
