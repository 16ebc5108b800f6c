/*
 * Exposes select, insert, update and delete on DDL event rows in the form an ASP.NET
 * ObjectDataSource binds to, as the DataObject attributes mark. Selects build a query or a where
 * condition and load a DDLEventCollection from its reader. Writes build a DDLEvent, copy every
 * parameter onto it and save it under the name from UserName. Creating the controller also creates
 * one DDLEvent, which loads the table schema before any query runs.
 */
using System;
using System.ComponentModel;
using SubSonic;
using SubSonic.Utilities;
namespace Calletor{
    /// <summary>
    /// Controller class for Calletor.DDLEvent
    /// </summary>
    [System.ComponentModel.DataObject]
    public class DDLEventController
    {
        // Preload our schema..
        DDLEvent thisSchemaLoad = new DDLEvent();
        string userName = String.Empty;
        /// <summary>
        /// Caches the caller's identity name on the first read that yields one. That is the current
        /// web request user when there is an HttpContext, and the thread principal otherwise. An
        /// empty name is not cached, so it is looked up again on the next read.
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
        public DDLEventCollection FetchAll()
        {
            DDLEventCollection coll = new DDLEventCollection();
            Query qry = new Query(DDLEvent.Schema);
            // LoadAndCloseReader fills the collection from the reader and closes the reader once
            // the rows are read.
            coll.LoadAndCloseReader(qry.ExecuteReader());
            return coll;
        }
        
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public DDLEventCollection FetchByID(object Id)
        {
            // Matches on the column named "Id"; when no row has that value the collection comes
            // back empty.
            DDLEventCollection coll = new DDLEventCollection().Where("Id", Id).Load();
            return coll;
        }

        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public DDLEventCollection FetchByQuery(Query qry)
        {
            DDLEventCollection coll = new DDLEventCollection();
            coll.LoadAndCloseReader(qry.ExecuteReader());
            return coll;
        }
        
        [DataObjectMethod(DataObjectMethodType.Delete, true)]
        public bool Delete(object Id)
        {
            // Reports success only when the call returns 1, so no match gives false; Destroy below
            // reports the same way.
            return (DDLEvent.Delete(Id)==1);
        }
        
        [DataObjectMethod(DataObjectMethodType.Delete, false)]
        public bool Destroy(object Id)
        {
            return (DDLEvent.Destroy(Id)==1);
        }
        
        [DataObjectMethod(DataObjectMethodType.Insert, true)]
        public  void Insert(System.DateTime EventDate ,string EventType ,string EventDDL ,string EventXML ,string DatabaseName ,string SchemaName ,string ObjectName ,string HostName ,string IPAddress ,string ProgramName ,string LoginName ,bool MovedtoLive    )
	    {
		    DDLEvent item = new DDLEvent();
		    
            item.EventDate = EventDate;
            
            item.EventType = EventType;
            
            item.EventDDL = EventDDL;
            
            item.EventXML = EventXML;
            
            item.DatabaseName = DatabaseName;
            
            item.SchemaName = SchemaName;
            
            item.ObjectName = ObjectName;
            
            item.HostName = HostName;
            
            item.IPAddress = IPAddress;
            
            item.ProgramName = ProgramName;
            
            item.LoginName = LoginName;
            
            item.MovedtoLive = MovedtoLive;
            
		    item.Save(UserName);
	    }

        [DataObjectMethod(DataObjectMethodType.Update, true)]
        public  void Update(long Id, System.DateTime EventDate ,string EventType ,string EventDDL ,string EventXML ,string DatabaseName ,string SchemaName ,string ObjectName ,string HostName ,string IPAddress ,string ProgramName ,string LoginName ,bool MovedtoLive    )
	    {
		    // MarkOld and IsLoaded make Save treat this new object as an existing row, so it
		    // writes an update keyed on Id instead of an insert. Every column is overwritten with
		    // the given values.
		    DDLEvent item = new DDLEvent();
		    item.MarkOld();
			item.IsLoaded = true;
		    
			item.Id = Id;
				
			item.EventDate = EventDate;
				
			item.EventType = EventType;
				
			item.EventDDL = EventDDL;
				
			item.EventXML = EventXML;
				
			item.DatabaseName = DatabaseName;
				
			item.SchemaName = SchemaName;
				
			item.ObjectName = ObjectName;
				
			item.HostName = HostName;
				
			item.IPAddress = IPAddress;
				
			item.ProgramName = ProgramName;
				
			item.LoginName = LoginName;
				
			item.MovedtoLive = MovedtoLive;
				
	        item.Save(UserName);
	    }
    }
}
