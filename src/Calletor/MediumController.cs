/*
 * Exposes the Medium record to an ASP.NET ObjectDataSource as select, delete, insert and update
 * methods, each marked with a DataObjectMethod attribute. Reads fill a MediumCollection from a
 * SubSonic Query or a column filter, and deletes call the static Medium methods. Writes build a
 * fresh Medium, copy every argument onto it and save it under the name returned by UserName.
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

namespace Calletor{
    [DataObject]
    public class MediumController
    {
        // Preload our schema..
        Medium thisSchemaLoad = new Medium();
        /// <summary>
        /// Cached user name, where empty means not yet resolved. A lookup that yields an empty
        /// name, such as for an anonymous user, is therefore repeated on the next read.
        /// </summary>
        private string userName = String.Empty;
        protected string UserName
        {
            get
            {
                if(userName.Length == 0) 
                {
                    // Inside a web request the name comes from the request's user; outside one it
                    // comes from the current thread's principal.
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
        /// The true argument marks FetchAll as the default select method, which the data source
        /// uses when no method is named.
        /// </summary>
        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public MediumCollection FetchAll()
        {
            MediumCollection coll = new MediumCollection();
            Query qry = new Query(Medium.Schema);
            coll.LoadAndCloseReader(qry.ExecuteReader());
            return coll;
        }
        
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public MediumCollection FetchByID(object MediaCode)
        {
            // Filters on the MediaCode column, not on MediaID, so the collection can hold zero,
            // one or several rows.
            MediumCollection coll = new MediumCollection().Where("MediaCode", MediaCode).Load();
            return coll;
        }
        
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public MediumCollection FetchByQuery(Query qry)
        {
            MediumCollection coll = new MediumCollection();
            // The caller's Query decides the filter and order. The reader is closed once the
            // collection has loaded.
            coll.LoadAndCloseReader(qry.ExecuteReader());
            return coll;
        }
        
        [DataObjectMethod(DataObjectMethodType.Delete, true)]
        public bool Delete(object MediaCode)
        {
            // True only when Medium.Delete returns exactly 1. A key that matches nothing returns
            // 0, which gives false.
            return (Medium.Delete(MediaCode) == 1);
        }
        
        [DataObjectMethod(DataObjectMethodType.Delete, false)]
        public bool Destroy(object MediaCode)
        {
            // Same result rule as Delete: true only when Medium.Destroy returns exactly 1.
            return (Medium.Destroy(MediaCode) == 1);
        }
        
        
        /// <summary>
        /// Inserts a record, can be used with the Object DataSource
        /// </summary>
        [DataObjectMethod(DataObjectMethodType.Insert, true)]
        public void Insert(int MediaCode,string MediaName,int? MediaTypeCode,int? ParentMediaID,DateTime DateAdded,DateTime DateModified)
        {
            // MediaID is not among the arguments, so the new record keeps whatever value it starts
            // with.
            Medium item = new Medium();
            
            item.MediaCode = MediaCode;
            
            item.MediaName = MediaName;
            
            item.MediaTypeCode = MediaTypeCode;
            
            item.ParentMediaID = ParentMediaID;
            
            item.DateAdded = DateAdded;
            
            item.DateModified = DateModified;
            
        
            item.Save(UserName);
        }
        
        /// <summary>
        /// Updates a record, can be used with the Object DataSource
        /// </summary>
        [DataObjectMethod(DataObjectMethodType.Update, true)]
        public void Update(int MediaID,int MediaCode,string MediaName,int? MediaTypeCode,int? ParentMediaID,DateTime DateAdded,DateTime DateModified)
        {
            Medium item = new Medium();
            // MarkOld and IsLoaded make this blank record count as an existing, loaded row. Save
            // then treats it as a change to the row identified by MediaID rather than as a new
            // row.
            item.MarkOld();
            item.IsLoaded = true;
            
            item.MediaID = MediaID;
            
            item.MediaCode = MediaCode;
            
            item.MediaName = MediaName;
            
            item.MediaTypeCode = MediaTypeCode;
            
            item.ParentMediaID = ParentMediaID;
            
            item.DateAdded = DateAdded;
            
            item.DateModified = DateModified;
            
        
            // Every column is overwritten from the arguments, so a caller has to pass all current
            // values, not only the changed ones.
            item.Save(UserName);
        }
    }
}
