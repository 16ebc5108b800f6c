/*
 * Wraps the Order table in a data-object controller whose attributed methods a data-source control
 * can call to select, delete, insert and update rows. Selects build a SubSonic query or collection
 * and load it through a reader that is closed after loading. Deletes go through static Order
 * methods and report whether exactly one row changed. Insert and Update copy their arguments onto
 * a fresh Order and save it under the current user's name, which is read once from the web request
 * or the thread and then cached.
 */
using SubSonic;
using SubSonic.Utilities;
using System.Web;
using System.Threading;
using System.ComponentModel;

namespace Calletor {
	/// <summary>
	/// Controller class for Order
	/// </summary>
	[System.ComponentModel.DataObject]
	public class OrderController 
	{
	
		// Preload our schema..
		Order thisSchemaLoad = new Order();
        /// <summary>
        /// Cache for UserName; empty means not yet looked up, so an empty identity name is looked
        /// up again on every read.
        /// </summary>
        string userName = string.Empty;
        protected string UserName
        {
            get
            {
                if (userName.Length == 0)
                {
                    // Outside a web request there is no HttpContext, so the thread's principal
                    // supplies the name instead.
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
		
	    /// <summary>
	    /// The true flag marks this as the default select method offered to designers.
	    /// </summary>
	    [DataObjectMethod(DataObjectMethodType.Select, true)]
	    public OrderCollection FetchAll()
	    {
		    OrderCollection coll = new OrderCollection();
		    Query qry = new Query(Order.Schema);
		    coll.LoadAndCloseReader(qry.ExecuteReader());
		    return coll;
	    }

        [DataObjectMethod(DataObjectMethodType.Select, false)]
	    public OrderCollection FetchByID(object OrderID)
	    {
		    // Yields a collection rather than a single Order, and it is empty when no row matches.
		    OrderCollection coll = new OrderCollection().Where("OrderID", OrderID).Load();
		    return coll;
	    }

	    [DataObjectMethod(DataObjectMethodType.Select, false)]
	    public OrderCollection FetchByQuery(Query qry)
	    {
		    OrderCollection coll = new OrderCollection();
		    coll.LoadAndCloseReader(qry.ExecuteReader());
		    return coll;
	    }
	
	    [DataObjectMethod(DataObjectMethodType.Delete, true)]
	    public bool Delete(object OrderID)
	    {
		    // True only when exactly one row was affected; zero rows and several rows both give
		    // false.
		    return (Order.Delete(OrderID) == 1);
	    }
	    
	    [DataObjectMethod(DataObjectMethodType.Delete, false)]
	    public bool Destroy(object OrderID)
	    {
		    return (Order.Destroy(OrderID) == 1);
	    }
	    
	    
	    [DataObjectMethod(DataObjectMethodType.Insert, true)]
        public void Insert(int? SiteUserID,int? CompanyCode,byte? OrderStatus,decimal OrderTotal,bool CompanyUnlimitedCredits,decimal? PricePerSecondOnOrder,System.DateTime DateAdded,System.DateTime DateModified)
	    {
		    Order item = new Order();
		    
            item.SiteUserID = SiteUserID;
            
            item.CompanyCode = CompanyCode;
            
            item.OrderStatus = OrderStatus;
            
            item.OrderTotal = OrderTotal;
            
            item.CompanyUnlimitedCredits = CompanyUnlimitedCredits;
            
            item.PricePerSecondOnOrder = PricePerSecondOnOrder;
            
            item.DateAdded = DateAdded;
            
            item.DateModified = DateModified;
            
	    
		    item.Save(UserName);
	    }
	    
	    [DataObjectMethod(DataObjectMethodType.Update, true)]
        public void Update(int OrderID,int? SiteUserID,int? CompanyCode,byte? OrderStatus,decimal OrderTotal,bool CompanyUnlimitedCredits,decimal? PricePerSecondOnOrder,System.DateTime DateAdded,System.DateTime DateModified)
	    {
		    Order item = new Order();
		    
                // Marking the new object as old and loaded makes Save write an update keyed by
                // OrderID instead of inserting a row.
                item.MarkOld();
                item.IsLoaded = true;
		    
			    item.OrderID = OrderID;
            
			    item.SiteUserID = SiteUserID;
            
			    item.CompanyCode = CompanyCode;
            
			    item.OrderStatus = OrderStatus;
            
			    item.OrderTotal = OrderTotal;
            
			    item.CompanyUnlimitedCredits = CompanyUnlimitedCredits;
            
			    item.PricePerSecondOnOrder = PricePerSecondOnOrder;
            
			    item.DateAdded = DateAdded;
            
			    item.DateModified = DateModified;
            
	    
		    item.Save(UserName);
	    }
    }
}
