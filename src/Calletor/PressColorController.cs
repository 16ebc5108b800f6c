/*
 * Exposes the PressColor table as a data-object controller with reader-backed fetches and deletes
 * that succeed only when one row changes. Its insert and update methods build a PressColor from
 * their arguments and save it with the cached user name. Fetching and deleting identify a row by
 * ColorCode, while Update also receives PressColorID.
 */
using SubSonic;
using SubSonic.Utilities;
using System.Web;
using System.Threading;
using System.ComponentModel;

namespace Calletor {
	/// <summary>
	/// Controller class for PressColor
	/// </summary>
	[System.ComponentModel.DataObject]
	public class PressColorController 
	{
	
		// Preload our schema..
		PressColor thisSchemaLoad = new PressColor();
        /// <summary>
        /// Filled on the first read of UserName from the request user or, when there is no request,
        /// from the thread principal. It stays empty, and is read again, if that name is empty.
        /// </summary>
        string userName = string.Empty;
        protected string UserName
        {
            get
            {
                if (userName.Length == 0)
                {
                    if (HttpContext.Current != null)
                    {
                        userName = HttpContext.Current.User.Identity.Name;
                    }
                    else
                    {
                        userName = Thread.CurrentPrincipal.Identity.Name;
                    }
                }
                return userName;
            }
        }
		
	    [DataObjectMethod(DataObjectMethodType.Select, true)]
	    public PressColorCollection FetchAll()
	    {
		    PressColorCollection coll = new PressColorCollection();
		    Query qry = new Query(PressColor.Schema);
		    coll.LoadAndCloseReader(qry.ExecuteReader());
		    return coll;
	    }

        [DataObjectMethod(DataObjectMethodType.Select, false)]
	    public PressColorCollection FetchByID(object ColorCode)
	    {
		    // The result is a collection filtered on ColorCode, and it is empty when nothing
		    // matches.
		    PressColorCollection coll = new PressColorCollection().Where("ColorCode", ColorCode).Load();
		    return coll;
	    }

	    [DataObjectMethod(DataObjectMethodType.Select, false)]
	    public PressColorCollection FetchByQuery(Query qry)
	    {
		    PressColorCollection coll = new PressColorCollection();
		    // LoadAndCloseReader fills the collection from the caller's query and closes the
		    // reader afterwards.
		    coll.LoadAndCloseReader(qry.ExecuteReader());
		    return coll;
	    }
	
	    [DataObjectMethod(DataObjectMethodType.Delete, true)]
	    public bool Delete(object ColorCode)
	    {
		    return (PressColor.Delete(ColorCode) == 1);
	    }
	    
	    [DataObjectMethod(DataObjectMethodType.Delete, false)]
	    public bool Destroy(object ColorCode)
	    {
		    return (PressColor.Destroy(ColorCode) == 1);
	    }
	    
	    
	    [DataObjectMethod(DataObjectMethodType.Insert, true)]
        public void Insert(int ColorCode,string ColorName,System.DateTime DateAdded,System.DateTime DateModified)
	    {
		    PressColor item = new PressColor();
		    
            // ColorCode is supplied by the caller rather than generated here.
            item.ColorCode = ColorCode;
            
            item.ColorName = ColorName;
            
            item.DateAdded = DateAdded;
            
            item.DateModified = DateModified;
            
	    
		    item.Save(UserName);
	    }
	    
	    [DataObjectMethod(DataObjectMethodType.Update, true)]
        public void Update(int PressColorID,int ColorCode,string ColorName,System.DateTime DateAdded,System.DateTime DateModified)
	    {
		    PressColor item = new PressColor();
		    
                // Without MarkOld and IsLoaded, Save would treat the object as new and insert a
                // row instead of updating one.
                item.MarkOld();
                item.IsLoaded = true;
		    
			    item.PressColorID = PressColorID;
            
			    item.ColorCode = ColorCode;
            
			    item.ColorName = ColorName;
            
			    item.DateAdded = DateAdded;
            
			    item.DateModified = DateModified;
            
	    
		    item.Save(UserName);
	    }
    }
}
