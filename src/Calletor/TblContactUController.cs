using System;
using System.Data;
using System.ComponentModel;
using SubSonic;
using SubSonic.Utilities;

namespace Calletor{
    /// <summary>
    /// Controller class for tblContactUs
    /// </summary>
    [System.ComponentModel.DataObject]
    public partial class TblContactUController
    {
        // Preload our schema..
        TblContactU thisSchemaLoad = new TblContactU();
        string userName = String.Empty;
        /// <summary>
        /// The name is resolved on first read and cached for the life of this controller. The web
        /// user is used inside a request, and the thread principal is used otherwise. An empty name
        /// is looked up again on every read.
        /// </summary>
        protected string UserName
        {
            get
            {
                if (userName.Length == 0) 
                {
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
        /// Fetches all the TblContactUs from the data store.
        /// </summary>
        /// <returns>A TblContactUCollection list.</returns>
        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public TblContactUCollection FetchAll()
        {
            TblContactUCollection rows=new TblContactUCollection();
            Query qry=new Query(TblContactU.Schema);
            rows.LoadAndCloseReader(qry.ExecuteReader());
            return rows;
        }

        /// <summary>
        /// Fetches the TblContactUs with the given ID from the data store as a TblContactUCollection
        /// </summary>
        /// <param name="Id">The id.</param>
        /// <returns>A TblContactUCollection list.</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public TblContactUCollection FetchByID(object Id)
        {
            TblContactUCollection rows = new TblContactUCollection().Where("ID", Id).Load();
            return rows;
        }

        /// <summary>
        /// Fetches the TblContactUs from the data store as a TblContactUCollection using a QueryCommand
        /// </summary>
        /// <param name="qry">The query.</param>
        /// <returns>A TblContactUCollection list.</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public TblContactUCollection FetchByQuery(Query qry)
        {
            TblContactUCollection rows=new TblContactUCollection();
            rows.LoadAndCloseReader(qry.ExecuteReader());
            return rows;
        }

        /// <summary>
        /// Deletes one TblContactU
        /// </summary>
        /// <param name="Id">Id of the record to delete.</param>
        /// <returns>Returns true if deletion was successfull</returns>
        [DataObjectMethod(DataObjectMethodType.Delete, true)]
        public bool Delete(object Id)
        {
            // Returns true only if exactly one row was affected. A missing id or more than one
            // match gives false.
            return (TblContactU.Delete(Id)==1);
        }

        /// <summary>
        /// Destroys the specified id.
        /// </summary>
        /// <param name="Id">The id.</param>
        [DataObjectMethod(DataObjectMethodType.Delete, false)]
        public bool Destroy(object Id)
        {
            // Like Delete, success means exactly one row was affected.
            return (TblContactU.Destroy(Id)==1);
        }
        
        
        /// <summary>
        /// Inserts a record, can be used with the Object Data Source
        /// </summary>
        [DataObjectMethod(DataObjectMethodType.Insert, true)]
        public void Insert(string ContactUsText,DateTime? DateAdded)
        {
            TblContactU item = new TblContactU();
            
            item.ContactUsText = ContactUsText;
            
            item.DateAdded = DateAdded;
            
        
            // Save records UserName as the acting user for the audit fields.
            item.Save(UserName);
        }
        
        
        /// <summary>
        /// Updates a record, can be used with the Object Data Source
        /// </summary>
        [DataObjectMethod(DataObjectMethodType.Update, true)]
        public void Update(int Id,string ContactUsText,DateTime? DateAdded)
        {
            // MarkOld and IsLoaded make Save issue an UPDATE by Id instead of an INSERT, without
            // loading the row first. Every column is overwritten with the values passed in.
            TblContactU item = new TblContactU();
            item.MarkOld();
            item.IsLoaded = true;
            
            item.Id = Id;
            
            item.ContactUsText = ContactUsText;
            
            item.DateAdded = DateAdded;
            
        
            item.Save(UserName);
        }
    }
}
