/*
 * Exposes TypeOfBuy rows to data-bound web controls through SubSonic, with DataObject attributes
 * marking which methods serve select, insert, update and delete. Reads fill a collection from a
 * query reader or a column filter. Writes build a TypeOfBuy object, set its columns from the
 * parameters, and save it under the name from UserName.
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
using System.Security.Principal;

namespace Calletor {
    /// <summary>
    /// Controller class for TypeOfBuy
    /// </summary>
    [DataObject]
    public class TypeOfBuyController {
        // Preload our schema..
        TypeOfBuy thisSchemaLoad = new TypeOfBuy();
        /// <summary>
        /// Stays empty until UserName is first read; if the identity name is empty it stays empty,
        /// so the lookup repeats on later reads.
        /// </summary>
        private string userName = string.Empty;
        protected string UserName {
            get {
				if (userName.Length == 0) {
    				// Outside a web request there is no HttpContext, so the name comes from the
    				// thread's principal instead.
    				if (System.Web.HttpContext.Current != null) {
						userName = System.Web.HttpContext.Current.User.Identity.Name;
					}
					else {
						userName = System.Threading.Thread.CurrentPrincipal.Identity.Name;
					}
				}
				return userName;
            }
        }
		
        // LoadAll Records
        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public TypeOfBuyCollection FetchAll()   {
            TypeOfBuyCollection coll = new TypeOfBuyCollection();
            Query qry = new Query(TypeOfBuy.Schema);
			coll.LoadAndCloseReader(qry.ExecuteReader());
            return coll;
        }

        // Load by ID Record
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public TypeOfBuyCollection FetchByID(object TypeOfBuyCode)  {
            // Filters on the TypeOfBuyCode column, not the TypeOfBuyID key, so the collection may
            // hold zero, one or several rows.
            TypeOfBuyCollection coll = new TypeOfBuyCollection().Where("TypeOfBuyCode", TypeOfBuyCode).Load();
            return coll;
        }

        // Load by Query Record
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public TypeOfBuyCollection FetchByQuery(Query qry)  {			
			TypeOfBuyCollection coll = new TypeOfBuyCollection();
			coll.LoadAndCloseReader(qry.ExecuteReader());
			return coll;
        }

        // Delete a Record
        [DataObjectMethod(DataObjectMethodType.Delete, true)]
        public bool Delete(object TypeOfBuyCode)  
		{
		    // True only when the call reports exactly one affected row; zero or several give
		    // false.
		    return (TypeOfBuy.Delete(TypeOfBuyCode) == 1);
        }

        // Destroy a Record
        [DataObjectMethod(DataObjectMethodType.Delete, false)]
        public bool Destroy(object TypeOfBuyCode)  
		{
		    return (TypeOfBuy.Destroy(TypeOfBuyCode) == 1);
        }
        
		// Insert a Record
		[DataObjectMethod(DataObjectMethodType.Insert, true)]
        public void Insert(int TypeOfBuyCode,string TypeOfBuyName,DateTime DateAdded,DateTime DateModified)   {
		    TypeOfBuy item = new TypeOfBuy();
		    
            
			item.TypeOfBuyCode = TypeOfBuyCode;
            
            
			item.TypeOfBuyName = TypeOfBuyName;
            
            
			item.DateAdded = DateAdded;
            
            
			item.DateModified = DateModified;
            
            
			// TypeOfBuyID is never set here, and UserName is passed to Save as the acting user.
			item.Save(UserName);
        }

        // Update a Record
        [DataObjectMethod(DataObjectMethodType.Update, true)]
        public void Update(int TypeOfBuyID,int TypeOfBuyCode,string TypeOfBuyName,DateTime DateAdded,DateTime DateModified) {
            TypeOfBuy item = new TypeOfBuy();
            // Marking the new object old and loaded makes Save update the row with this
            // TypeOfBuyID rather than insert one; nothing is fetched first, so every column is
            // overwritten with the given values.
            item.MarkOld();
			item.IsLoaded = true;
			
				item.TypeOfBuyID = TypeOfBuyID;
				
				item.TypeOfBuyCode = TypeOfBuyCode;
				
				item.TypeOfBuyName = TypeOfBuyName;
				
				item.DateAdded = DateAdded;
				
				item.DateModified = DateModified;
				
			item.Save(UserName);
        }
    }
}
