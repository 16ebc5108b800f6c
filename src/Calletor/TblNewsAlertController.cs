/*
 * Exposes select, delete, insert and update operations on TblNewsAlert records through
 * DataObjectMethod attributes, which ObjectDataSource-style binding uses to find them. Reads run a
 * SubSonic Query or a filtered collection and load the matching rows into a
 * TblNewsAlertCollection. Writes build a TblNewsAlert from flat arguments and save it with the
 * name that UserName resolves.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;

using SubSonic;
using SubSonic.Utilities;
using System.Threading;

namespace Calletor {
    /// <summary>
    /// Controller class for TblNewsAlert
    /// </summary>
    [System.ComponentModel.DataObject]
    public class TblNewsAlertController {
        // Preload our schema..
        TblNewsAlert thisSchemaLoad = new TblNewsAlert();
        /// <summary>
        /// Cache for UserName, kept per controller instance. An empty value means the name has not
        /// been resolved yet, so an empty identity name is looked up again on every read.
        /// </summary>
        string userName = String.Empty;
        protected String UserName {
            get {
                if ( userName.Length == 0 ) {
                    // HttpContext.Current is null outside an ASP.NET request, such as on a
                    // background thread, so the thread's principal is used in that case.
                    if ( System.Web.HttpContext.Current != null ) {
                        userName = System.Web.HttpContext.Current.User.Identity.Name;
                    } else {
                        userName = System.Threading.Thread.CurrentPrincipal.Identity.Name;
                    }
                }

                return userName;
            }
        }


        /// <summary>
        /// This is the default Select method. It loads every row of the table with no filter.
        /// </summary>
        [DataObjectMethod( DataObjectMethodType.Select, true )]
        public TblNewsAlertCollection FetchAll( ) {
            TblNewsAlertCollection coll = new TblNewsAlertCollection( );
            Query qry = new Query( TblNewsAlert.Schema );
            coll.LoadAndCloseReader( qry.ExecuteReader( ) );
            return coll;
        }

        [DataObjectMethod( DataObjectMethodType.Select, false )]
        public TblNewsAlertCollection FetchByID( object Id ) {
            // Filters on the ID column. An Id that matches no row gives an empty collection.
            TblNewsAlertCollection coll = new TblNewsAlertCollection( ).Where( "ID", Id ).Load( );
            return coll;
        }

        [DataObjectMethod( DataObjectMethodType.Select, false )]
        public TblNewsAlertCollection FetchByQuery( Query qry ) {
            // The caller's Query decides the table, filter and order.
            TblNewsAlertCollection coll = new TblNewsAlertCollection( );
            coll.LoadAndCloseReader( qry.ExecuteReader( ) );
            return coll;
        }

        [DataObjectMethod( DataObjectMethodType.Delete, true )]
        public bool Delete( object Id ) {
            // Returns true only when exactly one row was affected. An Id that matches no row gives
            // false.
            return ( TblNewsAlert.Delete( Id ) == 1 );
        }

        [DataObjectMethod( DataObjectMethodType.Delete, false )]
        public bool Destroy( object Id ) {
            // Uses the same one-row test as Delete, but calls TblNewsAlert.Destroy and is marked
            // as the non-default delete.
            return ( TblNewsAlert.Destroy( Id ) == 1 );
        }

        [DataObjectMethod( DataObjectMethodType.Insert, true )]
        public void Insert( int? MediaCode, DateTime? RFDate, string MediaDescription, int? SectionCode, string SectionDescription, string PageorHour, string Duration, string Advertiser, string Title, string Calification, string Important, string NewsSummary, string OthersBrandsDnvolved, string OthersPeoplesInvolved, string Link, string ImageAudioVideoName, string News, string Company ) {
            // This is a new, unsaved item, so Save inserts a row. Id is not set here.
            TblNewsAlert item = new TblNewsAlert( );

            item.MediaCode = MediaCode;

            item.RFDate = RFDate;

            item.MediaDescription = MediaDescription;

            item.SectionCode = SectionCode;

            item.SectionDescription = SectionDescription;

            item.PageorHour = PageorHour;

            item.Duration = Duration;

            item.Advertiser = Advertiser;

            item.Title = Title;

            item.Calification = Calification;

            item.Important = Important;

            item.NewsSummary = NewsSummary;

            item.OthersBrandsDnvolved = OthersBrandsDnvolved;

            item.OthersPeoplesInvolved = OthersPeoplesInvolved;

            item.Link = Link;

            item.ImageAudioVideoName = ImageAudioVideoName;

            item.News = News;

            item.Company = Company;


            item.Save( UserName );
        }

        [DataObjectMethod( DataObjectMethodType.Update, true )]
        public void Update( int Id, int? MediaCode, DateTime? RFDate, string MediaDescription, int? SectionCode, string SectionDescription, string PageorHour, string Duration, string Advertiser, string Title, string Calification, string Important, string NewsSummary, string OthersBrandsDnvolved, string OthersPeoplesInvolved, string Link, string ImageAudioVideoName, string News, string Company ) {
            TblNewsAlert item = new TblNewsAlert( );
            // MarkOld and IsLoaded make this fresh object count as an existing row, so Save
            // updates the row keyed on Id. Without these two calls, Save would insert a new row.
            item.MarkOld( );
            item.IsLoaded = true;

            // The row is never read first, so each column below takes its argument's value, nulls
            // included.
            item.Id = Id;

            item.MediaCode = MediaCode;

            item.RFDate = RFDate;

            item.MediaDescription = MediaDescription;

            item.SectionCode = SectionCode;

            item.SectionDescription = SectionDescription;

            item.PageorHour = PageorHour;

            item.Duration = Duration;

            item.Advertiser = Advertiser;

            item.Title = Title;

            item.Calification = Calification;

            item.Important = Important;

            item.NewsSummary = NewsSummary;

            item.OthersBrandsDnvolved = OthersBrandsDnvolved;

            item.OthersPeoplesInvolved = OthersPeoplesInvolved;

            item.Link = Link;

            item.ImageAudioVideoName = ImageAudioVideoName;

            item.News = News;

            item.Company = Company;

            item.Save( UserName );
        }
    }
}
