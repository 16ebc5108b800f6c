/*
 * Data-object controller for TblPendingNews records, offering fetch, delete, insert and update
 * methods that an ObjectDataSource can bind to through the DataObjectMethod attributes. Saves are
 * recorded under UserName, which is read from the web request or the thread principal on first use
 * and then cached per controller instance.
 */
using System;
using System.Data;
using SubSonic;
using SubSonic.Utilities;
using System.ComponentModel;
using System.Web;

namespace Calletor
{
	/// <summary>
	/// Controller class for TblPendingNews
	/// </summary>
    [System.ComponentModel.DataObject]
	public class TblPendingNewsController
	{
        TblPendingNews thisSchemaLoad = new TblPendingNews();

		protected string UserName
		{
			get
			{
				// Looked up only while empty; the cached name is reused for later saves by this
				// instance, and an empty result is looked up again on the next call.
				if (userName.Length == 0)
				{
					if (System.Web.HttpContext.Current != null)
					{
						userName = System.Web.HttpContext.Current.User.Identity.Name;     
					}
					else
					{
						userName = System.Threading.Thread.CurrentPrincipal.Identity.Name;
					}
				}
				return userName;
			}
		}
		private string userName = String.Empty;
		// LoadAll
		[DataObjectMethod(DataObjectMethodType.Select, true)]
		public TblPendingNewsCollection FetchAll()
		{
			TblPendingNewsCollection coll = new TblPendingNewsCollection();
			Query qry = new Query(TblPendingNews.Schema);
			coll.LoadAndCloseReader(qry.ExecuteReader());
			return coll;
		}

		// Load by primary key
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public TblPendingNewsCollection FetchByID(object Id)
		{
			// Filters on the ID column and returns a collection, not a single record.
			TblPendingNewsCollection coll = new TblPendingNewsCollection().Where("ID", Id).Load();
			return coll;
		}

		// Load by query
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public TblPendingNewsCollection FetchByQuery(Query qry)
		{
			TblPendingNewsCollection coll = new TblPendingNewsCollection();
			coll.LoadAndCloseReader(qry.ExecuteReader());
			return coll;
		}

		// Delete
		[DataObjectMethod(DataObjectMethodType.Delete, true)]
		public bool Delete(object Id)
		{
			// True only when exactly one row was affected; Destroy below follows the same rule but
			// calls TblPendingNews.Destroy.
			return (TblPendingNews.Delete(Id) == 1);
		}

		[DataObjectMethod(DataObjectMethodType.Delete, false)]
		public bool Destroy(object Id)
		{
			return (TblPendingNews.Destroy(Id) == 1);
		}

		
		/// <summary>
		/// Inserts a record, can be used with the Object Data Source
		/// </summary>
		[DataObjectMethod(DataObjectMethodType.Insert, true)]
		public void Insert(int UserID, long NewsID, string CompanyName)
		{
			TblPendingNews item = new TblPendingNews();
			
					item.UserID = UserID;
					item.NewsID = NewsID;
					item.CompanyName = CompanyName;
			
					item.Save(UserName);
			
		}


		
		/// <summary>
		/// Updates a record, can be used with the Object Data Source
		/// </summary>
		[DataObjectMethod(DataObjectMethodType.Update, true)]
		public void Update(int Id,int UserID, long NewsID, string CompanyName)
		{
			TblPendingNews item = new TblPendingNews();
				
						item.Id = Id;
						item.UserID = UserID;
						item.NewsID = NewsID;
						item.CompanyName = CompanyName;
							
						// MarkOld makes Save update the row with the given Id instead of inserting
						// one; all three data columns are overwritten.
						item.MarkOld();
						item.Save(UserName);
		}
		
	}
}
