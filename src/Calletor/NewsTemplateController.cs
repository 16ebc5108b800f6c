/*
 * Data-source controller for NewsTemplate rows. Its select methods fill a collection from a query
 * over the whole table, a TemplateID filter or a query the caller supplies. Its insert and update
 * methods copy plain arguments onto a fresh record and save it under the current user's name. The
 * DataObjectMethod attributes let a data-source control discover these methods, with true marking
 * the default method of each kind.
 */
using System;
using System.ComponentModel;
using System.Linq;
using SubSonic;
using SubSonic.Utilities;

namespace Calletor {
    [DataObject]
    public partial class NewsTemplateController {
        // Preload our schema..
        NewsTemplate thisSchemaLoad = new NewsTemplate();
        string userName = String.Empty;
        protected string UserName {
            get {
                // The name is looked up once and cached; an empty name counts as not yet looked up
                // and is fetched again on the next access.
                if (userName.Length == 0) {
                    // Inside a web request the request's user is used, otherwise the thread's
                    // principal.
                    if (System.Web.HttpContext.Current != null) {
                        userName = System.Web.HttpContext.Current.User.Identity.Name;
                    } else {
                        userName = System.Threading.Thread.CurrentPrincipal.Identity.Name;
                    }
                }
                return userName;
            }
        }

        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public NewsTemplateCollection FetchAll() {
            NewsTemplateCollection coll = new NewsTemplateCollection();
            Query qry = new Query(NewsTemplate.Schema);
            coll.LoadAndCloseReader(qry.ExecuteReader());
            return coll;
        }


        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public NewsTemplateCollection FetchByID(object TemplateID) {
            NewsTemplateCollection coll = new NewsTemplateCollection().Where("TemplateID", TemplateID).Load();
            return coll;
        }


        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public NewsTemplateCollection FetchByQuery(Query qry) {
            NewsTemplateCollection coll = new NewsTemplateCollection();
            coll.LoadAndCloseReader(qry.ExecuteReader());
            return coll;
        }


        [DataObjectMethod(DataObjectMethodType.Delete, true)]
        public bool Delete(object TemplateID) {
            // Success is reported only when exactly one row was affected; zero or several rows
            // give false.
            return (NewsTemplate.Delete(TemplateID) == 1);
        }


        [DataObjectMethod(DataObjectMethodType.Delete, false)]
        public bool Destroy(object TemplateID) {
            return (NewsTemplate.Destroy(TemplateID) == 1);
        }
        [DataObjectMethod(DataObjectMethodType.Insert, true)]
        public void Insert(string TemplateName, string Picture1, string Picture2, string Picture3, DateTime? DateAdded, DateTime? DateModified) {

            NewsTemplate item = new NewsTemplate();

            item.TemplateName = TemplateName;

            item.Picture1 = Picture1;

            item.Picture2 = Picture2;

            item.Picture3 = Picture3;

            item.DateAdded = DateAdded;

            item.DateModified = DateModified;

            item.Save(UserName);
        }


        [DataObjectMethod(DataObjectMethodType.Update, true)]
        public void Update(int TemplateID, string TemplateName, string Picture1, string Picture2, string Picture3, DateTime? DateAdded, DateTime? DateModified) {
            NewsTemplate item = new NewsTemplate();
            // Marking the record old and loaded makes Save treat it as an existing row to update
            // instead of inserting it, without reading it first. Every column is overwritten with
            // the passed values.
            item.MarkOld();
            item.IsLoaded = true;


            item.TemplateID = TemplateID;

            item.TemplateName = TemplateName;

            item.Picture1 = Picture1;

            item.Picture2 = Picture2;

            item.Picture3 = Picture3;

            item.DateAdded = DateAdded;

            item.DateModified = DateModified;

            item.Save(UserName);
        }

    }
}
