/*
 * Keeps a shopping cart of order detail items in the web session, totals it, and turns it into a
 * saved order. Items are added and removed by product version ID, and each change is written back
 * under the session key "colCartItems". Checkout checks the company's credits, then saves the
 * order and its details and deducts credits. These saves share one database connection inside a
 * ten-minute transaction. Afterwards the session cart is emptied.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;


namespace CytaRen.Common
{
    public class Cart
    {
        #region Constructor
        public Cart()
        {
        }


        #endregion
        #region Cart functions

        /// <summary>
        /// Returns the collection stored in the session, or creates, stores and returns an empty
        /// one when none exists yet.
        /// </summary>
        public static Calletor.OrderDetailCollection GetCart()
        {
            if (HttpContext.Current.Session["colCartItems"] != null)
            {
                Calletor.OrderDetailCollection colCartItems = (Calletor.OrderDetailCollection)HttpContext.Current.Session["colCartItems"];
                return colCartItems;
            }
            else
            {
                return GetNewCart();
            }
        }

        private static void SaveCart(Calletor.OrderDetailCollection colOrderDetail)
        {
            HttpContext.Current.Session["colCartItems"] = colOrderDetail;
        }

        /// <summary>
        /// Stores the new empty collection before returning it, so the next GetCart call finds it
        /// in the session.
        /// </summary>
        private static Calletor.OrderDetailCollection GetNewCart()
        {
            HttpContext.Current.Session["colCartItems"] = null;
            Calletor.OrderDetailCollection colOrderDetail = new Calletor.OrderDetailCollection();
            HttpContext.Current.Session["colCartItems"] = colOrderDetail;
            return colOrderDetail;
        }


        /// <summary>
        /// Returns false and leaves the cart unchanged when an item with the same ProdVersionID is
        /// already present, so each product version appears at most once.
        /// </summary>
        public static bool AddItem(Calletor.OrderDetail item)
        {
            Calletor.OrderDetailCollection colOrderDetail = new Calletor.OrderDetailCollection();
            colOrderDetail = GetCart();

            // Find returns the matching index or -1, so any value from 0 up means a duplicate.
            if (colOrderDetail.Find(Calletor.OrderDetail.Columns.ProdVersionID, item.ProdVersionID) > -1)
            {
                return false;
            }

            colOrderDetail.Add(item);

            //Save cart to session
            SaveCart(colOrderDetail);

            return true;
        }

        /// <summary>
        /// Does nothing when no item has the given ProdVersionID.
        /// </summary>
        public static void RemoveItem(int ProdVersionCode)
        {
            //Get cart
            Calletor.OrderDetailCollection colOrderDetail = new Calletor.OrderDetailCollection();
            colOrderDetail = GetCart();

            int itemIndex = colOrderDetail.Find(Calletor.OrderDetail.Columns.ProdVersionID, ProdVersionCode);

            if (itemIndex == -1)
            {
                return;
            }

            //Remove item
            Calletor.OrderDetail removedItem = colOrderDetail[itemIndex];
            colOrderDetail.Remove(removedItem);

            //Save cart to session
            SaveCart(colOrderDetail);
        }

        public static void ClearCart()
        {

            //Get cart
            Calletor.OrderDetailCollection colOrderDetail = new Calletor.OrderDetailCollection();
            colOrderDetail = GetCart();

            //Remove all items
            colOrderDetail.Clear();

            //Save cart to session
            SaveCart(colOrderDetail);
        }

        /// <summary>
        /// Only builds the item; it is not added to the cart until it is passed to AddItem.
        /// </summary>
        public static Calletor.OrderDetail CreateCartItem(int mediaTypeCode, int prodVersionID, string prodVersionName, int productID, string productName, decimal price, string shortVideoFile, string fullVideoFile, bool shortVideo, bool fullVideo,
                                               string pressFile, string outdoorFile, string radioFile, string cableFile, string internetFile, string RfDate)
        {
            Calletor.OrderDetail item = new Calletor.OrderDetail();
            item.MediaTypeCode = mediaTypeCode;
            item.ProdVersionID = prodVersionID;
            item.ProdVersionName = prodVersionName;
            item.ProductID = productID;
            item.ProductName = productName;
            item.ShortVideoFile = shortVideoFile;
            item.FullVideoFile = fullVideoFile;
            item.ShortVideo = shortVideo;
            item.FullVideo = fullVideo;
            item.PressFile = pressFile;
            item.OutDoorFile = outdoorFile;
            item.RadioFile = radioFile;
            item.CableFile = cableFile;
            item.Price = price;
            item.InternetFile = internetFile;
            // Parses the date text with the current culture, so a string that is not a valid date
            // throws a FormatException here.
            item.RFDate = Convert.ToDateTime(RfDate);

            return item;
        }

        /// <summary>
        /// Adds up the prices of all cart items, giving 0 for an empty cart; for example, prices 10
        /// and 15.5 give 25.5.
        /// </summary>
        public static decimal GetCartTotal()
        {
            Calletor.OrderDetailCollection colOrderDetail = new Calletor.OrderDetailCollection();
            colOrderDetail = GetCart();

            decimal total = 0;

            foreach (Calletor.OrderDetail item in colOrderDetail)
            {
                total += Utility.ToDecimal(item.Price);
            }

            return total;
        }
        #endregion

        /// <summary>
        /// Loads the current user's company and approves checkout when credits are unlimited or
        /// cover the cart total.
        /// </summary>
        public static bool IsValidCartCheckout()
        {
            Calletor.SiteUser user = new Calletor.SiteUser(AppUser.CurrUserID);

            Calletor.Company comp = new Calletor.Company(user.CompanyCode);

            if (comp.UnlimitedCredits)
                return true;

            int? credits = comp.Credits;
            decimal cartTotal = GetCartTotal();

            // With an int? compared to a decimal, a null Credits makes the comparison false, so a
            // company with no credit value set passes; credits 50 against a total of 80 fails.
            if (credits < cartTotal && credits != null)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Returns true with a success message, or false with a message that explains the refusal
        /// or the exception.
        /// </summary>
        public static bool Checkout(out string msg)
        {

            if (!IsValidCartCheckout())
            {

                msg = "Your company do not have enough credits to buy you this much amount of items.";

                return false;
            }

            // Every save below runs in one transaction, so the order, its details and the credit
            // change are committed together only when Complete is reached.
            using (System.Transactions.TransactionScope scope = new System.Transactions.TransactionScope(System.Transactions.TransactionScopeOption.Required, TimeSpan.FromMinutes(10)))
            {
                // Shares one connection from the "DBCalletor" connection string for every save in
                // this block.
                using (SubSonic.SharedDbConnectionScope SharedConnection = new SubSonic.SharedDbConnectionScope(System.Configuration.ConfigurationManager.ConnectionStrings["DBCalletor"].ToString()))
                {
                    try
                    {
                        Calletor.SiteUser user = new Calletor.SiteUser(AppUser.CurrUserID);
                        Calletor.Company comp = new Calletor.Company(user.CompanyCode);
                        
                        decimal cartTotal = GetCartTotal();

                        //First save order
                        Calletor.Order order = new Calletor.Order();
                        order.SiteUserID = user.SiteUserID;
                        order.CompanyCode = user.CompanyCode;
                        order.CompanyUnlimitedCredits = comp.UnlimitedCredits;
                        order.DateAdded = DateTime.Now;
                        order.DateModified = DateTime.Now;
                        order.OrderStatus = 3;
                        order.OrderTotal = cartTotal;
                        order.Save();

                        // Each cart item is linked to the new OrderID, so the order must be saved
                        // first to have its ID.
                        foreach (Calletor.OrderDetail item in GetCart())
                        {
                            item.OrderID = order.OrderID;
                            item.DateModified = DateTime.Now;
                            item.Save();
                        }

                        if (!comp.UnlimitedCredits)
                        {
                            // Credits are checked again inside the transaction, and returning here
                            // skips Complete, so the saved order and details are not committed.
                            if (comp.Credits < cartTotal && comp.Credits != null)
                            {
                                msg = "Your company do not have enough credits to buy you this much amount of items.";
                                return false;
                            }

                            //Deduct the total amount from the Credits
                            comp.Credits = Convert.ToInt32(comp.Credits - cartTotal);
                        }

                        comp.Save();


                        // Empties the session cart only after every database save has succeeded.
                        ClearCart();

                        scope.Complete();
                    }
                    catch (Exception ex)
                    {
                        // Adds the exception text to the message returned to the caller.
                        msg = "Failed to proceed with checkout. " + ex.Message;
                        SharedConnection.Dispose();
                        scope.Dispose();
                        return false;
                    }
                }
            }

            msg = "Checout completed successfully";

            return true;
        }


        /// <summary>
        /// Looks up the order detail view for a row matching both the user and the product version,
        /// and returns the first OrderID found.
        /// </summary>
        public static int FindOrderByProdVersion(int prodVersionID, int userId)
        {
            // The product version is loaded by ID, and its own ProdVersionID is the value used in
            // the query filter.
            Calletor.ProdVersion pv = new Calletor.ProdVersion(Calletor.ProdVersion.Columns.ProdVersionID, prodVersionID);
            DataTable dt = Calletor.VOrderDetail.Query().SetSelectList("OrderID").WHERE(Calletor.VOrderDetail.Columns.SiteUserID, userId)
                .AND(Calletor.VOrderDetail.Columns.ProdVersionID, pv.ProdVersionID).ExecuteDataSet().Tables[0];

            // Returns 0 when this user has no order with this product version.
            if (dt.Rows.Count > 0)
            {
                return Utility.ToInt(dt.Rows[0]["OrderID"]);
            }
            else
                return 0;
        }
    }
}
