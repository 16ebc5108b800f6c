/*
 * Wraps three tables (traffic log, program and product) in data-access controllers built on
 * SubSonic's ActiveRecord and Query types, and adds an in-memory filter to the order-detail
 * collection. Each controller follows the same path. Fetch methods load a typed collection from a
 * query or a Where clause. Delete and Destroy report whether exactly one row was affected. Insert
 * and Update copy their parameters onto a fresh record and call Save with the current user name.
 * The DataObject attributes let ASP.NET data-source controls find these methods by their role.
 */
namespace Calletor
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using SubSonic;
    using SubSonic.Utilities;
    using System.Web;
    using System.Threading;

    /// <summary>
    /// Controller class for TblTrafficLog
    /// </summary>
    [System.ComponentModel.DataObject]
    public class TblTrafficLogController
    {
        // Preload our schema..
        TblTrafficLog thisSchemaLoad = new TblTrafficLog();
        /// <summary>
        /// Per-instance cache for UserName; it starts empty so that the first read resolves the
        /// identity.
        /// </summary>
        private string userName = String.Empty;
        protected string UserName
        {
            get
            {
                // Only an empty cache triggers a lookup; if the resolved name is itself empty, as
                // for an anonymous user, nothing is kept and the lookup repeats on the next read.
                if (userName.Length == 0)
                {
                    // Inside a web request the request's user supplies the name; outside one, such
                    // as on a background thread, the thread's principal does.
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
        /// The true flag marks this as the default Select method that data-source designers offer
        /// for this type.
        /// </summary>
        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public TblTrafficLogCollection FetchAll()
        {
            TblTrafficLogCollection coll = new TblTrafficLogCollection();
            // A Query built from the schema alone carries no conditions, so every row of the table
            // is read; LoadAndCloseReader fills the collection and closes the reader.
            Query qry = new Query(TblTrafficLog.Schema);
            coll.LoadAndCloseReader(qry.ExecuteReader());
            return coll;
        }
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public TblTrafficLogCollection FetchByID(object TrafficLogID)
		{
            // Matches on the named column and returns a collection, which holds no items when
            // nothing matches.
            TblTrafficLogCollection coll = new TblTrafficLogCollection().Where("TrafficLogID", TrafficLogID).Load();
            return coll;
        }
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public TblTrafficLogCollection FetchByQuery(Query qry)
        {
            // The caller's query runs unchanged; it should select from this table, since its
            // columns are loaded into TblTrafficLog items.
            TblTrafficLogCollection coll = new TblTrafficLogCollection();
            coll.LoadAndCloseReader(qry.ExecuteReader());
            return coll;
        }
        [DataObjectMethod(DataObjectMethodType.Delete, true)]
        public bool Delete(object TrafficLogID)
		{
            // Compares the affected-row count with 1, so false means either no row matched or more
            // than one did.
            return (TblTrafficLog.Delete(TrafficLogID) == 1);
        }
        [DataObjectMethod(DataObjectMethodType.Delete, false)]
        public bool Destroy(object TrafficLogID)
		{
            // Same success rule as Delete: true only when exactly one row was affected.
            return (TblTrafficLog.Destroy(TrafficLogID) == 1);
        }
        [DataObjectMethod(DataObjectMethodType.Insert, true)]
        public void Insert(string MediaCode, string Monday, string Tuesday, string Wednesday, string Thursday, string Friday, string Saturday, string Sunday, DateTime? DateAdded, DateTime? DateModified)
	    {
		    // A freshly constructed item counts as new, so Save inserts it; no TrafficLogID is set
		    // here, because only Update takes one.
		    TblTrafficLog item = new TblTrafficLog();
            
			item.MediaCode = MediaCode;
            
			item.Monday = Monday;
            
			item.Tuesday = Tuesday;
            
			item.Wednesday = Wednesday;
            
			item.Thursday = Thursday;
            
			item.Friday = Friday;
            
			item.Saturday = Saturday;
            
			item.Sunday = Sunday;
            
			item.DateAdded = DateAdded;
            
			item.DateModified = DateModified;
            // UserName is resolved lazily at this point, so the identity comes from the context of
            // the call that saves.
            item.Save(UserName);
        }
        [DataObjectMethod(DataObjectMethodType.Update, true)]
        public void Update(int TrafficLogID,string MediaCode, string Monday, string Tuesday, string Wednesday, string Thursday, string Friday, string Saturday, string Sunday, DateTime? DateAdded, DateTime? DateModified)
	    {
		    // The item is built without reading the stored row first.
		    TblTrafficLog item = new TblTrafficLog();
            // MarkOld and IsLoaded make Save treat the item as an existing row, so it updates the
            // row matching TrafficLogID; without them, Save would try to insert a new row.
            item.MarkOld();
            item.IsLoaded = true;
			// Each field is taken from the parameters, so callers supply the full row, not just
			// the values that changed.
			item.TrafficLogID = TrafficLogID;
			item.MediaCode = MediaCode;
			item.Monday = Monday;
			item.Tuesday = Tuesday;
			item.Wednesday = Wednesday;
			item.Thursday = Thursday;
			item.Friday = Friday;
			item.Saturday = Saturday;
			item.Sunday = Sunday;
			item.DateAdded = DateAdded;
			item.DateModified = DateModified;
            item.Save(UserName);
        }
    }
    /// <summary>
    /// Controller class for Program
    /// </summary>
    [System.ComponentModel.DataObject]
    public class ProgramController
    {
        // Preload our schema..
        Program thisSchemaLoad = new Program();
        private string userName = String.Empty;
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
        public ProgramCollection FetchAll()
        {
            ProgramCollection coll = new ProgramCollection();
            Query qry = new Query(Program.Schema);
            coll.LoadAndCloseReader(qry.ExecuteReader());
            return coll;
        }
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public ProgramCollection FetchByID(object ProgramCode)
		{
            // Filters on ProgramCode, not on ProgramID, which Update uses as its key, so this
            // returns every program that has the given code.
            ProgramCollection coll = new ProgramCollection().Where("ProgramCode", ProgramCode).Load();
            return coll;
        }
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public ProgramCollection FetchByQuery(Query qry)
        {
            ProgramCollection coll = new ProgramCollection();
            coll.LoadAndCloseReader(qry.ExecuteReader());
            return coll;
        }
        [DataObjectMethod(DataObjectMethodType.Delete, true)]
        public bool Delete(object ProgramCode)
		{
            // The value goes straight to Program.Delete; the result is true only when exactly one
            // row is affected.
            return (Program.Delete(ProgramCode) == 1);
        }
        [DataObjectMethod(DataObjectMethodType.Delete, false)]
        public bool Destroy(object ProgramCode)
		{
            return (Program.Destroy(ProgramCode) == 1);
        }
        [DataObjectMethod(DataObjectMethodType.Insert, true)]
        public void Insert(int ProgramCode, string ProgramName, int? MediaCode, bool Tv, bool Rd, bool Cb, DateTime DateAdded, DateTime DateModified)
	    {
		    Program item = new Program();
            
			// ProgramCode comes from the caller, while ProgramID is left unset here and appears
			// only in Update.
			item.ProgramCode = ProgramCode;
            
			item.ProgramName = ProgramName;
            
			item.MediaCode = MediaCode;
            
			item.Tv = Tv;
            
			item.Rd = Rd;
            
			item.Cb = Cb;
            
			// Both dates are non-nullable here, unlike in the traffic log controller, so callers
			// must supply them.
			item.DateAdded = DateAdded;
            
			item.DateModified = DateModified;
            item.Save(UserName);
        }
        [DataObjectMethod(DataObjectMethodType.Update, true)]
        public void Update(int ProgramID,int ProgramCode, string ProgramName, int? MediaCode, bool Tv, bool Rd, bool Cb, DateTime DateAdded, DateTime DateModified)
	    {
		    Program item = new Program();
            // As in the other controllers, marking the item old makes Save update the row whose
            // ProgramID matches.
            item.MarkOld();
            item.IsLoaded = true;
			item.ProgramID = ProgramID;
			item.ProgramCode = ProgramCode;
			item.ProgramName = ProgramName;
			item.MediaCode = MediaCode;
			item.Tv = Tv;
			item.Rd = Rd;
			item.Cb = Cb;
			item.DateAdded = DateAdded;
			item.DateModified = DateModified;
            item.Save(UserName);
        }
    }
    /// <summary>
    /// Controller class for Product
    /// </summary>
    [System.ComponentModel.DataObject]
    public class ProductController
    {
        // Preload our schema..
        Product thisSchemaLoad = new Product();
        private string userName = String.Empty;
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
        public ProductCollection FetchAll()
        {
            ProductCollection coll = new ProductCollection();
            Query qry = new Query(Product.Schema);
            coll.LoadAndCloseReader(qry.ExecuteReader());
            return coll;
        }
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public ProductCollection FetchByID(object ProductID)
		{
            // Filters on ProductID, the same key that Update assigns.
            ProductCollection coll = new ProductCollection().Where("ProductID", ProductID).Load();
            return coll;
        }
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public ProductCollection FetchByQuery(Query qry)
        {
            ProductCollection coll = new ProductCollection();
            coll.LoadAndCloseReader(qry.ExecuteReader());
            return coll;
        }
        [DataObjectMethod(DataObjectMethodType.Delete, true)]
        public bool Delete(object ProductID)
		{
            return (Product.Delete(ProductID) == 1);
        }
        [DataObjectMethod(DataObjectMethodType.Delete, false)]
        public bool Destroy(object ProductID)
		{
            return (Product.Destroy(ProductID) == 1);
        }
        [DataObjectMethod(DataObjectMethodType.Insert, true)]
        public void Insert(int ProductCode, string ProductName, int? BrandID, string MediaType, DateTime DateAdded, DateTime DateModified, DateTime? DateAddedTv, DateTime? DateAddedRd, DateTime? DateAddedCb, DateTime? DateAddedPr, DateTime? DateAddedOd, DateTime? DateAddedNs, DateTime? DateAddedIn)
	    {
		    Product item = new Product();
            
			// ProductID is not set; the seven per-medium DateAdded values may be null, while
			// DateAdded and DateModified must be given.
			item.ProductCode = ProductCode;
            
			item.ProductName = ProductName;
            
			item.BrandID = BrandID;
            
			item.MediaType = MediaType;
            
			item.DateAdded = DateAdded;
            
			item.DateModified = DateModified;
            
			item.DateAddedTv = DateAddedTv;
            
			item.DateAddedRd = DateAddedRd;
            
			item.DateAddedCb = DateAddedCb;
            
			item.DateAddedPr = DateAddedPr;
            
			item.DateAddedOd = DateAddedOd;
            
			item.DateAddedNs = DateAddedNs;
            
			item.DateAddedIn = DateAddedIn;
            item.Save(UserName);
        }
        [DataObjectMethod(DataObjectMethodType.Update, true)]
        public void Update(int ProductID,int ProductCode, string ProductName, int? BrandID, string MediaType, DateTime DateAdded, DateTime DateModified, DateTime? DateAddedTv, DateTime? DateAddedRd, DateTime? DateAddedCb, DateTime? DateAddedPr, DateTime? DateAddedOd, DateTime? DateAddedNs, DateTime? DateAddedIn)
	    {
		    Product item = new Product();
            // Same update path as the other controllers: the item is marked as existing, so Save
            // writes to the row matching ProductID.
            item.MarkOld();
            item.IsLoaded = true;
			item.ProductID = ProductID;
			item.ProductCode = ProductCode;
			item.ProductName = ProductName;
			item.BrandID = BrandID;
			item.MediaType = MediaType;
			item.DateAdded = DateAdded;
			item.DateModified = DateModified;
			item.DateAddedTv = DateAddedTv;
			item.DateAddedRd = DateAddedRd;
			item.DateAddedCb = DateAddedCb;
			item.DateAddedPr = DateAddedPr;
			item.DateAddedOd = DateAddedOd;
			item.DateAddedNs = DateAddedNs;
			item.DateAddedIn = DateAddedIn;
            item.Save(UserName);
        }
    }
    /// <summary>
    /// Strongly-typed collection for the OrderDetail class.
    /// </summary>
    [Serializable]
    public class OrderDetailCollection : ActiveList<OrderDetail, OrderDetailCollection>
    {	   
        public OrderDetailCollection() {}
		
		/// <summary>
		/// Removes, in memory and with no database call, every item that fails an Equals condition
		/// in the collection's wheres list, then returns the same instance so calls can be chained.
		/// </summary>
		public OrderDetailCollection Filter()
		{
            // Walks backward so that removing item i leaves indices 0 to i-1 in place; with Count
            // 3, removing index 2 still lets indices 1 and 0 be visited.
            for (int i = this.Count - 1; i > -1; i--)
            {
                OrderDetail o = this[i];
                bool remove;
                // An item is removed as soon as one condition fails; the break after Remove stops
                // checking the rest, so each item is removed at most once.
                foreach (Where w in wheres)
                {
                    remove = false;
                    // The property is looked up by name on the item's runtime type with
                    // case-sensitive matching, so ColumnName must match a public property name
                    // exactly.
                    System.Reflection.PropertyInfo pi = o.GetType().GetProperty(w.ColumnName);
                    if (pi.CanRead)
                    {
                        object val = pi.GetValue(o, null);
                        // Only Comparison.Equals is handled; a condition with any other comparison
                        // never removes an item.
                        switch (w.Comparison)
                        {
                            case Comparison.Equals:
                                // Equals on boxed values is type-sensitive: an int column compared
                                // with a long parameter of 5 is not equal, so the row is removed.
                                // A null property value equals only a null parameter.
                                if (!object.Equals(val, w.ParameterValue))
                                    remove = true;
                                break;
                        }
                    }
                    if (remove)
                    {
                        this.Remove(o);
                        break;
                    }
                }
			}
			return this;
        }
        
    }
}
