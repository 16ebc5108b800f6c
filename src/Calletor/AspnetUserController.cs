/*
 * Offers select, delete, insert and update operations over AspnetUser records for data-bound
 * controls. The DataObjectMethod attributes mark one default method per operation. Each call
 * builds a fresh AspnetUser or AspnetUserCollection and goes to the database through SubSonic, so
 * no state is shared between calls except the cached identity name.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;
using SubSonic;
using SubSonic.Utilities;
namespace Calletor{
	/// <summary>
	/// Controller class for dbo.AspnetUser
	/// </summary>
	[System.ComponentModel.DataObject]
	public class AspnetUserController
	{
		// Preload our schema..
		AspnetUser thisSchemaLoad = new AspnetUser();
		private string userName = String.Empty;
		
		/// <summary>
		/// Reads the identity name from the web request's user when an HttpContext exists,
		/// otherwise from the thread principal. A non-empty name is cached in userName for later
		/// reads, but an empty name leaves the cache empty, so the lookup repeats on the next read.
		/// </summary>
		protected string UserName {
			get {
				if (userName.Length == 0) 
                {
                    if (System.Web.HttpContext.Current != null)
                    {
					    userName=System.Web.HttpContext.Current.User.Identity.Name;
				    }
                    else
                    {
                        userName = System.Threading.Thread.CurrentPrincipal.Identity.Name;
                    }
				}
				return userName;
			}
		}
		
		
		/// <summary>
		/// The true flag makes FetchAll the default Select method, and the other selects pass
		/// false.
		/// </summary>
		[DataObjectMethod(DataObjectMethodType.Select, true)]
		public AspnetUserCollection FetchAll()
		{
			AspnetUserCollection coll = new AspnetUserCollection();
			Query qry = new Query(AspnetUser.Schema);
			// LoadAndCloseReader fills the collection from the unfiltered query and closes the
			// reader before returning.
			coll.LoadAndCloseReader(qry.ExecuteReader());
			return coll;
		}
		
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public AspnetUserCollection FetchByID(object UserId)
		{
			AspnetUserCollection coll = new AspnetUserCollection().Where("UserId", UserId).Load();
			return coll;
		}
		
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public AspnetUserCollection FetchByQuery(Query qry)
		{
			AspnetUserCollection coll = new AspnetUserCollection();
			coll.LoadAndCloseReader(qry.ExecuteReader());
			return coll;
		}
		
		[DataObjectMethod(DataObjectMethodType.Delete, true)]
		public bool Delete(object UserId)
		{
			// Returns true only when exactly one row was affected, so a missing UserId (zero rows)
			// yields false.
			return (AspnetUser.Delete(UserId) == 1);
		}
		
		[DataObjectMethod(DataObjectMethodType.Delete, false)]
		public bool Destroy(object UserId)
		{
			return (AspnetUser.Destroy(UserId) == 1);
		}
		
		
		[DataObjectMethod(DataObjectMethodType.Insert, true)]
		public void Insert(Guid ApplicationId,Guid UserId,string UserName,string LoweredUserName,string MobileAlias,bool IsAnonymous,DateTime LastActivityDate)
		{
			AspnetUser item = new AspnetUser();
			
			item.ApplicationId = ApplicationId;
			
			item.UserId = UserId;
			
			item.UserName = UserName;
			
			item.LoweredUserName = LoweredUserName;
			
			item.MobileAlias = MobileAlias;
			
			item.IsAnonymous = IsAnonymous;
			
			item.LastActivityDate = LastActivityDate;
			
	
			// Inside this method UserName is the parameter, which hides the UserName property, so
			// the name handed to Save is the one being inserted.
			item.Save(UserName);
		}
		
		[DataObjectMethod(DataObjectMethodType.Update, true)]
		public void Update(Guid ApplicationId,Guid UserId,string UserName,string LoweredUserName,string MobileAlias,bool IsAnonymous,DateTime LastActivityDate)
		{
			AspnetUser item = new AspnetUser();
			// MarkOld and IsLoaded make Save treat this freshly built object as an existing row,
			// so it updates the row instead of inserting one.
			item.MarkOld();
			item.IsLoaded = true;
			
			item.ApplicationId = ApplicationId;
				
			item.UserId = UserId;
				
			item.UserName = UserName;
				
			item.LoweredUserName = LoweredUserName;
				
			item.MobileAlias = MobileAlias;
				
			item.IsAnonymous = IsAnonymous;
				
			item.LastActivityDate = LastActivityDate;
				
			item.Save(UserName);
		}
	}
}
