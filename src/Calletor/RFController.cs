/*
 * Keeps lookup and log tables in step with incoming records through SubSonic, and wraps a set of
 * stored procedures in SPs. Each upsert loads the stored row by its code, either with a DISTINCT
 * ID query filtered on code and MediaType or by passing the code to the record's constructor. It
 * then updates that row when the loaded ID or code is above zero, and inserts the caller's record
 * otherwise. On update, flags are merged so that a set flag stays set, and per-media added dates
 * only move earlier. The class holds no fields, so each call stands alone, and failures are
 * rethrown as a plain Exception whose message names the method.
 */
using System;
using SubSonic;
using System.Data;

namespace Calletor {
    /// <summary>
    /// All members are static and the class keeps no state between calls. Every database access
    /// goes through SubSonic records, DeleteQuery or the generated SPs wrappers.
    /// </summary>
    public class RfController {
        /// <summary>
        /// The explicit values let these members be cast to and from stored integers; 2, 4 and 8
        /// have no member. The product switches below test raw ints rather than this enum, and they
        /// also handle 8.
        /// </summary>
        public enum Modules { televisionMonitoring = 1, radioMonitoring = 3, cableMonitoring = 5, webNewspaperMonitoring = 6, outDOORAdvertisement = 7, internetMonitoring = 9 }
              
        #region Add and Update

        /// <summary>
        /// Upserts an advertiser keyed on AdvertiserCode plus MediaType and returns its
        /// AdvertiserID. Because newRec is passed by ref, the caller's variable ends up pointing at
        /// the stored row whenever one already exists, so later work sees the database ID and the
        /// merged flags rather than the incoming copy.
        /// </summary>
        public static int AddOrUpdateAdvertiser(ref Advertiser newRec) {
            try {
                // ExecuteScalar yields the first column of the first row. If several rows share
                // the code and MediaType, one ID is taken and the others are left untouched.
                object foundId = ReadOnlyRecord<Advertiser>.Query().DISTINCT().SetSelectList("AdvertiserID").
                                WHERE("AdvertiserCode", newRec.AdvertiserCode).
                                AND("MediaType", newRec.MediaType).
                                ExecuteScalar();
                // foundId is the scalar ID from the lookup and can be null when nothing matches. Only
                // the AdvertiserID > 0 test below decides whether a row exists.
                Advertiser dbRec = new Advertiser(foundId); //If record is found
                if (dbRec.AdvertiserID > 0) {
                    // A save happens only when the name or at least one of the seven flags
                    // differs. The test is plain inequality, so an incoming false against a stored
                    // true also triggers a save. In that case the merge below keeps the true, and
                    // the save ends up changing only the name and DateModified.
                    if (newRec.AdvertiserName != dbRec.AdvertiserName
                        || (newRec.Tv != dbRec.Tv || newRec.Rd != dbRec.Rd || newRec.Cb != dbRec.Cb
                            || newRec.Pr != dbRec.Pr || newRec.Od != dbRec.Od || newRec.Ns != dbRec.Ns || newRec.InX != dbRec.InX)) {
                        // Each flag line acts as a logical OR of the incoming and stored values,
                        // so a flag can be switched on but never off here. Example: stored
                        // Tv=true, Rd=false and incoming Tv=false, Rd=true give Tv=true and
                        // Rd=true after the merge.
                        dbRec.Tv = newRec.Tv ? newRec.Tv : dbRec.Tv;
                        dbRec.Rd = newRec.Rd ? newRec.Rd : dbRec.Rd;
                        dbRec.Cb = newRec.Cb ? newRec.Cb : dbRec.Cb;
                        dbRec.Pr = newRec.Pr ? newRec.Pr : dbRec.Pr;
                        dbRec.Od = newRec.Od ? newRec.Od : dbRec.Od;
                        dbRec.Ns = newRec.Ns ? newRec.Ns : dbRec.Ns;
                        dbRec.InX = newRec.InX ? newRec.InX : dbRec.InX;
                        // The name is taken from the incoming record as it is, with no check, so
                        // whatever the caller passes replaces the stored name.
                        dbRec.AdvertiserName = newRec.AdvertiserName;
                        dbRec.DateModified = DateTime.Now;
                        dbRec.Save();
                    }
                    // The stored row replaces the caller's reference even when nothing was saved,
                    // so the caller always gets back the row as it stands in the database.
                    newRec = dbRec;
                    return dbRec.AdvertiserID;
                }
                // This is the insert path, reached when the lookup found no row with a positive
                // ID. Both timestamps are set to the same local time before Save, and the returned
                // ID is read from newRec after Save has run.
                newRec.DateAdded = DateTime.Now;
                newRec.DateModified = DateTime.Now;
                newRec.Save();
                return newRec.AdvertiserID;
            } catch (Exception ex) {
                // Only ex.Message is carried into the new exception. The code and name of the
                // record being saved are appended so that a failing row can be picked out from the
                // message alone.
                throw new Exception("AddOrUpdateAdvertiser: Error Saving Record. " + ex.Message
                    + " [AdvertiserCode:" + newRec.AdvertiserCode + " AdvertiserName: " + newRec.AdvertiserName
                    + "]");
            }
        }

        /// <summary>
        /// Upserts an agency on AgencyCode plus MediaType and returns its AgencyID. It follows the
        /// same steps as AddOrUpdateAdvertiser, including the OR merge of the seven flags and the
        /// swap of the caller's ref to the stored row.
        /// </summary>
        public static int AddOrUpdateAgency(ref Agency newRec) {
            try {
                object foundId = ReadOnlyRecord<Agency>.Query().DISTINCT().SetSelectList("AgencyID").
                                WHERE("AgencyCode", newRec.AgencyCode).
                                AND("MediaType", newRec.MediaType).
                                ExecuteScalar();
                Agency dbRec = new Agency(foundId); //If record is found
                if (dbRec.AgencyID > 0) {
                    // A difference in the name or in any single flag leads to a save. Identical
                    // input leaves the row and its DateModified untouched.
                    if (dbRec.AgencyName != newRec.AgencyName
                        || (newRec.Tv != dbRec.Tv || newRec.Rd != dbRec.Rd || newRec.Cb != dbRec.Cb
                            || newRec.Pr != dbRec.Pr || newRec.Od != dbRec.Od || newRec.Ns != dbRec.Ns || newRec.InX != dbRec.InX)) {
                        dbRec.Tv = newRec.Tv ? newRec.Tv : dbRec.Tv;
                        dbRec.Rd = newRec.Rd ? newRec.Rd : dbRec.Rd;
                        dbRec.Cb = newRec.Cb ? newRec.Cb : dbRec.Cb;
                        dbRec.Pr = newRec.Pr ? newRec.Pr : dbRec.Pr;
                        dbRec.Od = newRec.Od ? newRec.Od : dbRec.Od;
                        dbRec.Ns = newRec.Ns ? newRec.Ns : dbRec.Ns;
                        dbRec.InX = newRec.InX ? newRec.InX : dbRec.InX;
                        dbRec.AgencyName = newRec.AgencyName;
                        dbRec.DateModified = DateTime.Now;
                        dbRec.Save();
                    }
                    // From here on the caller holds the loaded row, not the object it passed in,
                    // so changes the caller made to other fields of its own copy are dropped.
                    newRec = dbRec;
                    return dbRec.AgencyID;
                }
                newRec.DateAdded = DateTime.Now;
                newRec.DateModified = DateTime.Now;
                newRec.Save();
                return newRec.AgencyID;
            } catch (Exception ex) {
                throw new Exception("AddOrUpdateAgency: Error Saving Record. " + ex.Message
                    + " [AgencyCode:" + newRec.AgencyCode + " AgencyName: " + newRec.AgencyName
                    + "]");
            }
        }

        /// <summary>
        /// Upserts a brand on BrandCode plus MediaType and returns its BrandID. It follows the same
        /// lookup, compare, merge and insert steps as the advertiser and agency methods.
        /// </summary>
        public static int AddOrUpdateBrand(ref Brand newRec) {
            try {
                object foundId = ReadOnlyRecord<Brand>.Query().DISTINCT().SetSelectList("BrandID").
                                WHERE("BrandCode", newRec.BrandCode).
                                AND("MediaType", newRec.MediaType).
                                ExecuteScalar();
                Brand dbRec = new Brand(foundId); //If record is found
                if (dbRec.BrandID > 0) {
                    if (dbRec.BrandName != newRec.BrandName
                        || (newRec.Tv != dbRec.Tv || newRec.Rd != dbRec.Rd || newRec.Cb != dbRec.Cb
                            || newRec.Pr != dbRec.Pr || newRec.Od != dbRec.Od || newRec.Ns != dbRec.Ns || newRec.InX != dbRec.InX)) {
                        // These lines use the same OR merge as in the methods above. For example,
                        // stored Pr=true with incoming Pr=false stays true.
                        dbRec.Tv = newRec.Tv ? newRec.Tv : dbRec.Tv;
                        dbRec.Rd = newRec.Rd ? newRec.Rd : dbRec.Rd;
                        dbRec.Cb = newRec.Cb ? newRec.Cb : dbRec.Cb;
                        dbRec.Pr = newRec.Pr ? newRec.Pr : dbRec.Pr;
                        dbRec.Od = newRec.Od ? newRec.Od : dbRec.Od;
                        dbRec.Ns = newRec.Ns ? newRec.Ns : dbRec.Ns;
                        dbRec.InX = newRec.InX ? newRec.InX : dbRec.InX;
                        dbRec.BrandName = newRec.BrandName;
                        dbRec.DateModified = DateTime.Now;
                        dbRec.Save();
                    }
                    newRec = dbRec;
                    return dbRec.BrandID;
                }
                newRec.DateAdded = DateTime.Now;
                newRec.DateModified = DateTime.Now;
                newRec.Save();
                return newRec.BrandID;
            } catch (Exception ex) {
                throw new Exception("AddOrUpdateBrand: Error Saving Record. " + ex.Message
                    + " [BrandCode:" + newRec.BrandCode + " BrandName: " + newRec.BrandName
                    + "]");
            }
        }

        /// <summary>
        /// Upserts a category on CategoryCode plus MediaType and returns its CategoryID. It uses
        /// the same flag merge and the same ref swap as the other coded lookups.
        /// </summary>
        public static int AddOrUpdateCategory(ref Category newRec) {
            try {
                object foundId = ReadOnlyRecord<Category>.Query().DISTINCT().SetSelectList("CategoryID").
                                WHERE("CategoryCode", newRec.CategoryCode).
                                AND("MediaType", newRec.MediaType).
                                ExecuteScalar();
                Category dbRec = new Category(foundId); //If record is found
                if (dbRec.CategoryID > 0) {
                    if (dbRec.CategoryName != newRec.CategoryName
                        || (newRec.Tv != dbRec.Tv || newRec.Rd != dbRec.Rd || newRec.Cb != dbRec.Cb
                            || newRec.Pr != dbRec.Pr || newRec.Od != dbRec.Od || newRec.Ns != dbRec.Ns || newRec.InX != dbRec.InX)) {
                        dbRec.Tv = newRec.Tv ? newRec.Tv : dbRec.Tv;
                        dbRec.Rd = newRec.Rd ? newRec.Rd : dbRec.Rd;
                        dbRec.Cb = newRec.Cb ? newRec.Cb : dbRec.Cb;
                        dbRec.Pr = newRec.Pr ? newRec.Pr : dbRec.Pr;
                        dbRec.Od = newRec.Od ? newRec.Od : dbRec.Od;
                        dbRec.Ns = newRec.Ns ? newRec.Ns : dbRec.Ns;
                        dbRec.InX = newRec.InX ? newRec.InX : dbRec.InX;
                        dbRec.CategoryName = newRec.CategoryName;
                        dbRec.DateModified = DateTime.Now;
                        dbRec.Save();
                    }
                    newRec = dbRec;
                    return dbRec.CategoryID;
                }
                newRec.DateAdded = DateTime.Now;
                newRec.DateModified = DateTime.Now;
                newRec.Save();
                return newRec.CategoryID;
            } catch (Exception ex) {
                throw new Exception("AddOrUpdateCategory: Error Saving Record. " + ex.Message
                    + " [CategoryCode:" + newRec.CategoryCode + " CategoryName: " + newRec.CategoryName
                    + "]");
            }
        }

        /// <summary>
        /// Upserts a program, but loads it by passing ProgramCode to the Program constructor rather
        /// than by a code and MediaType query. MediaType plays no part in matching. On success the
        /// method returns true and the caller's object is not replaced; any failure throws instead
        /// of returning false.
        /// </summary>
        public static bool AddOrUpdateProgram(Program newRec)
        {
            try
            {
                Program dbRec = new Program(newRec.ProgramCode);
                if (dbRec.ProgramID > 0)
                {
                    // Only three flags are compared and merged here, and MediaCode joins the name
                    // as a field that triggers a save. A change in MediaCode alone is enough to
                    // update the row.
                    if (newRec.ProgramName != dbRec.ProgramName || newRec.MediaCode != dbRec.MediaCode
                        || (newRec.Tv != dbRec.Tv || newRec.Rd != dbRec.Rd || newRec.Cb != dbRec.Cb))
                    {
                        dbRec.Tv = newRec.Tv ? newRec.Tv : dbRec.Tv;
                        // These lines run only when the comparison above finds a difference.
                        // Rd and Cb follow the same OR merge.
                        dbRec.Rd = newRec.Rd ? newRec.Rd : dbRec.Rd;
                        dbRec.Cb = newRec.Cb ? newRec.Cb : dbRec.Cb;
                        // MediaCode and ProgramName are overwritten with the incoming values,
                        // while the three flags keep the OR merge.
                        dbRec.MediaCode = newRec.MediaCode;
                        dbRec.ProgramName = newRec.ProgramName;
                        dbRec.DateModified = DateTime.Now;
                        dbRec.Save();
                    }
                    return true;
                }
                // This is the insert path: the caller's object is saved as a new row. Nothing is
                // returned to the caller except true.
                newRec.DateAdded = DateTime.Now;
                newRec.DateModified = DateTime.Now;
                newRec.Save();

                return true;
            }
            catch (Exception ex)
            {
                throw new Exception("AddOrUpdateProgram: Error Saving Record. " + ex.Message
                    + " [ProgramCode:" + newRec.ProgramCode + " ProgramName: " + newRec.ProgramName
                    + "]");
            }
        }

        /// <summary>
        /// Upserts a sector on SectorCode plus MediaType and returns its SectorID. The flag merge,
        /// the ref swap and the error message follow the advertiser pattern.
        /// </summary>
        public static int AddOrUpdateSector(ref Sector newRec) {
            try {
                object foundId = ReadOnlyRecord<Sector>.Query().DISTINCT().SetSelectList("SectorID").
                                WHERE("SectorCode", newRec.SectorCode).
                                AND("MediaType", newRec.MediaType).
                                ExecuteScalar();
                Sector dbRec = new Sector(foundId); //If record is found
                if (dbRec.SectorID > 0) {
                    if (dbRec.SectorName != newRec.SectorName
                        || (newRec.Tv != dbRec.Tv || newRec.Rd != dbRec.Rd || newRec.Cb != dbRec.Cb
                            || newRec.Pr != dbRec.Pr || newRec.Od != dbRec.Od || newRec.Ns != dbRec.Ns || newRec.InX != dbRec.InX)) {
                        dbRec.Tv = newRec.Tv ? newRec.Tv : dbRec.Tv;
                        dbRec.Rd = newRec.Rd ? newRec.Rd : dbRec.Rd;
                        dbRec.Cb = newRec.Cb ? newRec.Cb : dbRec.Cb;
                        dbRec.Pr = newRec.Pr ? newRec.Pr : dbRec.Pr;
                        dbRec.Od = newRec.Od ? newRec.Od : dbRec.Od;
                        dbRec.Ns = newRec.Ns ? newRec.Ns : dbRec.Ns;
                        dbRec.InX = newRec.InX ? newRec.InX : dbRec.InX;
                        dbRec.SectorName = newRec.SectorName;
                        dbRec.DateModified = DateTime.Now;
                        dbRec.Save();
                    }
                    newRec = dbRec;
                    return dbRec.SectorID;
                }
                newRec.DateAdded = DateTime.Now;
                newRec.DateModified = DateTime.Now;
                newRec.Save();
                return newRec.SectorID;
            } catch (Exception ex) {
                throw new Exception("AddOrUpdateSector: Error Saving Record. " + ex.Message
                    + " [SectorCode:" + newRec.SectorCode + " SectorName: " + newRec.SectorName
                    + "]");
            }
        }

        /// <summary>
        /// Upserts a sub-sector on SubSectorCode plus MediaType and returns its SubSectorID. It
        /// uses the same steps as AddOrUpdateSector.
        /// </summary>
        public static int AddOrUpdateSubSector(ref SubSector newRec) {
            try {
                object foundId = ReadOnlyRecord<SubSector>.Query().DISTINCT().SetSelectList("SubSectorID").
                                WHERE("SubSectorCode", newRec.SubSectorCode).
                                AND("MediaType", newRec.MediaType).
                                ExecuteScalar();
                SubSector dbRec = new SubSector(foundId); //If record is found
                if (dbRec.SubSectorID > 0) {
                    if (dbRec.SubSectorName != newRec.SubSectorName
                        || (newRec.Tv != dbRec.Tv || newRec.Rd != dbRec.Rd || newRec.Cb != dbRec.Cb
                            || newRec.Pr != dbRec.Pr || newRec.Od != dbRec.Od || newRec.Ns != dbRec.Ns || newRec.InX != dbRec.InX)) {
                        dbRec.Tv = newRec.Tv ? newRec.Tv : dbRec.Tv;
                        dbRec.Rd = newRec.Rd ? newRec.Rd : dbRec.Rd;
                        dbRec.Cb = newRec.Cb ? newRec.Cb : dbRec.Cb;
                        dbRec.Pr = newRec.Pr ? newRec.Pr : dbRec.Pr;
                        dbRec.Od = newRec.Od ? newRec.Od : dbRec.Od;
                        dbRec.Ns = newRec.Ns ? newRec.Ns : dbRec.Ns;
                        dbRec.InX = newRec.InX ? newRec.InX : dbRec.InX;
                        dbRec.SubSectorName = newRec.SubSectorName;
                        dbRec.DateModified = DateTime.Now;
                        dbRec.Save();
                    }
                    newRec = dbRec;
                    return dbRec.SubSectorID;
                }
                newRec.DateAdded = DateTime.Now;
                newRec.DateModified = DateTime.Now;
                newRec.Save();
                return newRec.SubSectorID;
            } catch (Exception ex) {
                throw new Exception("AddOrUpdateSubSector: Error Saving Record. " + ex.Message
                    + " [SubSectorCode:" + newRec.SubSectorCode + " SubSectorName: " + newRec.SubSectorName
                    + "]");
            }
        }

        /// <summary>
        /// Upserts a type of buy by loading it through its code. Only the name is compared and
        /// copied, and there are no flags to merge.
        /// </summary>
        public static bool AddOrUpdateTypeOfBuy(TypeOfBuy newRec) {
            try {
                TypeOfBuy dbRec = new TypeOfBuy(newRec.TypeOfBuyCode);
                // The loaded record's own code decides whether a row exists. A loaded code of 0 or
                // below sends the caller's record down the insert path.
                if (dbRec.TypeOfBuyCode > 0) {
                    if (newRec.TypeOfBuyName != dbRec.TypeOfBuyName) {
                        dbRec.TypeOfBuyName = newRec.TypeOfBuyName;
                        dbRec.DateModified = DateTime.Now;
                        dbRec.Save();
                    }
                    return true;
                }
                newRec.DateAdded = DateTime.Now;
                newRec.DateModified = DateTime.Now;
                newRec.Save();
                return true;
            } catch (Exception ex) {
                // The labels in this message are spelled as shown, so text searches for failures
                // from this method need those exact labels.
                throw new Exception("AddOrUpdateTypeOfBuy: Error Saving Record. " + ex.Message
                    + " [TypOfBuyCode:" + newRec.TypeOfBuyCode + " TypOfBuyName: " + newRec.TypeOfBuyName
                    + "]");
            }
        }

        /// <summary>
        /// Upserts a product on ProductCode plus MediaType and records, per media code, the
        /// earliest rfDate on which the product was seen. Unlike the flag-based upserts, an
        /// existing row is saved on every call, so DateModified changes even when nothing else
        /// does.
        /// </summary>
        public static int AddOrUpdateProduct(ref Product newRec, int mediaTypeCode, DateTime rfDate) {
            try {
                object foundId = ReadOnlyRecord<Product>.Query().
                                DISTINCT().SetSelectList("ProductID").
                                WHERE("ProductCode", newRec.ProductCode).
                                AND("MediaType", newRec.MediaType).
                                ExecuteScalar();
                Product dbRec = new Product(foundId); //If record is found
                if (dbRec.ProductID > 0) {
                    // The name and BrandID are overwritten with no comparison, so a product can be
                    // moved to another brand just by calling again with a different BrandID.
                    dbRec.ProductName = newRec.ProductName;
                    dbRec.DateModified = DateTime.Now;
                    dbRec.BrandID = newRec.BrandID;

                    // Only the date field matching mediaTypeCode is touched. A code not listed,
                    // such as 2 or 4, changes no per-media date, but the name, brand and
                    // DateModified changes above are still saved.
                    switch (mediaTypeCode) {
                        case 1: //TV
                            // A date is replaced when it is unset (not after DateTime.MinValue) or
                            // later than rfDate, so the field keeps the earliest date seen.
                            // Example: stored day 10 with rfDate day 5 becomes day 5, while rfDate
                            // day 12 leaves day 10.
                            if (!(dbRec.DateAddedTv > DateTime.MinValue) || dbRec.DateAddedTv > rfDate) dbRec.DateAddedTv = rfDate;
                            break;
                        case 3: //RD
                            if (!(dbRec.DateAddedRd > DateTime.MinValue) || dbRec.DateAddedRd > rfDate) dbRec.DateAddedRd = rfDate;
                            break;
                        case 5: //CB
                            if (!(dbRec.DateAddedCb > DateTime.MinValue) || dbRec.DateAddedCb > rfDate) dbRec.DateAddedCb = rfDate;
                            break;
                        case 6: //PR
                            if (!(dbRec.DateAddedPr > DateTime.MinValue) || dbRec.DateAddedPr > rfDate) dbRec.DateAddedPr = rfDate;
                            break;
                        case 7: //OD
                            if (!(dbRec.DateAddedOd > DateTime.MinValue) || dbRec.DateAddedOd > rfDate) dbRec.DateAddedOd = rfDate;
                            break;
                        case 8: //NS
                            if (!(dbRec.DateAddedNs > DateTime.MinValue) || dbRec.DateAddedNs > rfDate) dbRec.DateAddedNs = rfDate;
                            break;
                        case 9: //Internet
                            if (!(dbRec.DateAddedIn > DateTime.MinValue) || dbRec.DateAddedIn > rfDate) dbRec.DateAddedIn = rfDate;
                            break;
                    }
                    dbRec.Save();
                    newRec = dbRec;
                    return dbRec.ProductID;
                }
                newRec.DateAdded = DateTime.Now;
                newRec.DateModified = DateTime.Now;
                // A new row gets rfDate in the one per-media field matching mediaTypeCode. The
                // other per-media dates stay at whatever value the new object held.
                switch (mediaTypeCode) {
                    case 1: //TV
                        newRec.DateAddedTv = rfDate;
                        break;
                    case 3: //RD
                        newRec.DateAddedRd = rfDate;
                        break;
                    case 5: //CB
                        newRec.DateAddedCb = rfDate;
                        break;
                    case 6: //PR
                        newRec.DateAddedPr = rfDate;
                        break;
                    case 7: //OD
                        newRec.DateAddedOd = rfDate;
                        break;
                    case 8: //NS
                        newRec.DateAddedNs = rfDate;
                        break;
                    case 9: //Internet
                        newRec.DateAddedIn = rfDate;
                        break;
                }
                newRec.Save();
                return newRec.ProductID;
            } catch (Exception ex) {
                throw new Exception("AddOrUpdateProduct: Error Saving Record. " + ex.Message
                    + " [ProductCode:" + newRec.ProductCode + " ProductName: " + newRec.ProductName
                    + "]");
            }
        }

        /// <summary>
        /// Works like AddOrUpdateProduct, except the lookup also accepts a product whose MediaType
        /// is null. That lets a stored row with no media type be reused and updated instead of a
        /// second row being inserted.
        /// </summary>
        public static int AddOrUpdateProductNews(ref Product newRec, int mediaTypeCode, DateTime rfDate) {
            try {
                // Read with AND binding before OR, the filter matches ProductCode with a null
                // MediaType, or ProductCode with the incoming MediaType. ExecuteScalar returns one
                // ID even when both kinds of row exist.
                object foundId = ReadOnlyRecord<Product>.Query().
                                DISTINCT().SetSelectList("ProductID").
                                WHERE("ProductCode", newRec.ProductCode).
                                AND("MediaType", Comparison.Is, null).
                                OR("MediaType", newRec.MediaType).
                                AND("ProductCode", newRec.ProductCode).
                                ExecuteScalar();

                Product dbRec = new Product(foundId); //If record is found
                if (dbRec.ProductID > 0) {
                    dbRec.ProductName = newRec.ProductName;
                    dbRec.DateModified = DateTime.Now;
                    dbRec.BrandID = newRec.BrandID;

                    // This switch covers codes 1, 3, 5, 6, 7 and 8. Any other mediaTypeCode saves
                    // the row without changing a per-media date.
                    switch (mediaTypeCode) {
                        case 1: //TV
                            if (!(dbRec.DateAddedTv > DateTime.MinValue) || dbRec.DateAddedTv > rfDate) dbRec.DateAddedTv = rfDate;
                            break;
                        case 3: //RD
                            if (!(dbRec.DateAddedRd > DateTime.MinValue) || dbRec.DateAddedRd > rfDate) dbRec.DateAddedRd = rfDate;
                            break;
                        case 5: //CB
                            if (!(dbRec.DateAddedCb > DateTime.MinValue) || dbRec.DateAddedCb > rfDate) dbRec.DateAddedCb = rfDate;
                            break;
                        case 6: //PR
                            if (!(dbRec.DateAddedPr > DateTime.MinValue) || dbRec.DateAddedPr > rfDate) dbRec.DateAddedPr = rfDate;
                            break;
                        case 7: //OD
                            if (!(dbRec.DateAddedOd > DateTime.MinValue) || dbRec.DateAddedOd > rfDate) dbRec.DateAddedOd = rfDate;
                            break;
                        case 8: //NS
                            if (!(dbRec.DateAddedNs > DateTime.MinValue) || dbRec.DateAddedNs > rfDate) dbRec.DateAddedNs = rfDate;
                            break;
                    }
                    dbRec.Save();
                    newRec = dbRec;
                    return dbRec.ProductID;
                }
                newRec.DateAdded = DateTime.Now;
                newRec.DateModified = DateTime.Now;
                // The insert path assigns rfDate using the same six codes as the update switch
                // above.
                switch (mediaTypeCode) {
                    case 1: //TV
                        newRec.DateAddedTv = rfDate;
                        break;
                    case 3: //RD
                        newRec.DateAddedRd = rfDate;
                        break;
                    case 5: //CB
                        newRec.DateAddedCb = rfDate;
                        break;
                    case 6: //PR
                        newRec.DateAddedPr = rfDate;
                        break;
                    case 7: //OD
                        newRec.DateAddedOd = rfDate;
                        break;
                    case 8: //NS
                        newRec.DateAddedNs = rfDate;
                        break;
                }
                newRec.Save();
                return newRec.ProductID;
            } catch (Exception ex) {
                throw new Exception("AddOrUpdateProductNews: Error Saving Record. " + ex.Message
                    + " [ProductCode:" + newRec.ProductCode + " ProductName: " + newRec.ProductName
                    + "]");
            }
        }

        /// <summary>
        /// Upserts a product version on ProdVersionCode plus MediaType. The earliest-date rule per
        /// media code is the same as for products, and the existing row is saved on every call.
        /// </summary>
        public static int AddOrUpdateProdVersion(ref ProdVersion newRec, int mediaTypeCode, DateTime rfDate) {
            try {
                object foundId = ReadOnlyRecord<ProdVersion>.Query().
                                DISTINCT().SetSelectList("ProdVersionID").
                                WHERE("ProdVersionCode", newRec.ProdVersionCode).
                                AND("MediaType", newRec.MediaType).
                                ExecuteScalar();
                ProdVersion dbRec = new ProdVersion(foundId); //If record is found
                if (dbRec.ProdVersionID > 0) {
                    // All of these fields, including the file and video fields and Duration, are
                    // copied from the incoming record without comparison. A null or empty value
                    // passed in therefore replaces whatever was stored.
                    dbRec.ProdVersionName = newRec.ProdVersionName;
                    dbRec.DateModified = DateTime.Now;
                    dbRec.BrandID = newRec.BrandID;
                    dbRec.ProductID = newRec.ProductID;
                    dbRec.ShortVideo = newRec.ShortVideo;
                    dbRec.ShortVideoFile = newRec.ShortVideoFile;
                    dbRec.FullVideo = newRec.FullVideo;
                    dbRec.FullVideoFile = newRec.FullVideoFile;
                    dbRec.RadioFile = newRec.RadioFile;
                    dbRec.CableFile = newRec.CableFile;
                    dbRec.PressFile = newRec.PressFile;
                    dbRec.OutDoorFile = newRec.OutDoorFile;
                    dbRec.Duration = newRec.Duration;
                    dbRec.DateModified = DateTime.Now;
                    dbRec.InternetFile = newRec.InternetFile;

                    // The switch keeps the earliest rfDate per media code, and, like
                    // AddOrUpdateProduct, it includes code 9.
                    switch (mediaTypeCode) {
                        case 1: //TV
                            if (!(dbRec.DateAddedTv > DateTime.MinValue) || dbRec.DateAddedTv > rfDate) dbRec.DateAddedTv = rfDate;
                            break;
                        case 3: //RD
                            if (!(dbRec.DateAddedRd > DateTime.MinValue) || dbRec.DateAddedRd > rfDate) dbRec.DateAddedRd = rfDate;
                            break;
                        case 5: //CB
                            if (!(dbRec.DateAddedCb > DateTime.MinValue) || dbRec.DateAddedCb > rfDate) dbRec.DateAddedCb = rfDate;
                            break;
                        case 6: //PR
                            if (!(dbRec.DateAddedPr > DateTime.MinValue) || dbRec.DateAddedPr > rfDate) dbRec.DateAddedPr = rfDate;
                            break;
                        case 7: //OD
                            if (!(dbRec.DateAddedOd > DateTime.MinValue) || dbRec.DateAddedOd > rfDate) dbRec.DateAddedOd = rfDate;
                            break;
                        case 8: //NS
                            if (!(dbRec.DateAddedNs > DateTime.MinValue) || dbRec.DateAddedNs > rfDate) dbRec.DateAddedNs = rfDate;
                            break;
                        case 9: //IN
                            if (!(dbRec.DateAddedIn > DateTime.MinValue) || dbRec.DateAddedIn > rfDate) dbRec.DateAddedIn = rfDate;
                            break;
                    }
                    dbRec.Save();
                    newRec = dbRec;
                    return dbRec.ProdVersionID;
                }
                // The insert path: the new version's one per-media date is set from rfDate, and
                // the ID is read back from newRec after Save.
                newRec.DateAdded = DateTime.Now;
                newRec.DateModified = DateTime.Now;
                switch (mediaTypeCode) {
                    case 1: //TV
                        newRec.DateAddedTv = rfDate;
                        break;
                    case 3: //RD
                        newRec.DateAddedRd = rfDate;
                        break;
                    case 5: //CB
                        newRec.DateAddedCb = rfDate;
                        break;
                    case 6: //PR
                        newRec.DateAddedPr = rfDate;
                        break;
                    case 7: //OD
                        newRec.DateAddedOd = rfDate;
                        break;
                    case 8: //NS
                        newRec.DateAddedNs = rfDate;
                        break;
                    case 9: //IN
                        newRec.DateAddedIn = rfDate;
                        break;
                }
                newRec.Save();
                return newRec.ProdVersionID;
            } catch (Exception ex) {
                throw new Exception("AddOrUpdateVersion: Error Saving Record. " + ex.Message
                    + " [ProdVersionCode:" + newRec.ProdVersionCode + " ProdVersionName: " + newRec.ProdVersionName
                    + "]");
            }
        }

        /// <summary>
        /// Upserts a press body through its code, which both keys the load and decides existence.
        /// Only a name change leads to a save.
        /// </summary>
        public static bool AddOrUpdatePressBody(PressBody newRec)
        {
            try
            {
                PressBody dbRec = new PressBody(newRec.PressBodyCode);
                // A loaded code above 0 means the row exists. Otherwise the caller's record is
                // inserted with fresh timestamps.
                if (dbRec.PressBodyCode > 0)
                {
                    if (newRec.PressBodyName != dbRec.PressBodyName)
                    {
                        dbRec.PressBodyName = newRec.PressBodyName;
                        dbRec.DateModified = DateTime.Now;
                        dbRec.Save();
                    }
                    return true;
                }
                newRec.DateAdded = DateTime.Now;
                newRec.DateModified = DateTime.Now;
                newRec.Save();

                return true;
            }
            catch (Exception ex)
            {
                throw new Exception("AddOrUpdatePressBody: Error Saving Record. " + ex.Message
                    + " [PressBodyCode:" + newRec.PressBodyCode + " PressBodyName: " + newRec.PressBodyName
                    + "]");
            }
        }

        /// <summary>
        /// Upserts an internet body by code with the same name-only update as AddOrUpdatePressBody.
        /// It returns true or throws.
        /// </summary>
        public static bool AddOrUpdateInternetBody(InternetBody newRec)
        {
            try
            {
                InternetBody dbRec = new InternetBody(newRec.InternetBodyCode);
                if (dbRec.InternetBodyCode > 0)
                {
                    if (newRec.InternetBodyName != dbRec.InternetBodyName)
                    {
                        dbRec.InternetBodyName = newRec.InternetBodyName;
                        dbRec.DateModified = DateTime.Now;
                        dbRec.Save();
                    }
                    return true;
                }
                newRec.DateAdded = DateTime.Now;
                newRec.DateModified = DateTime.Now;
                newRec.Save();

                return true;
            }
            catch (Exception ex)
            {
                throw new Exception("AddOrUpdateInternetBody: Error Saving Record. " + ex.Message
                    + " [InternetBodyCode:" + newRec.InternetBodyCode + " InternetBodyName: " + newRec.InternetBodyName
                    + "]");
            }
        }

        /// <summary>
        /// Upserts a press color keyed on ColorCode and updates only ColorName when it differs.
        /// </summary>
        public static bool AddOrUpdatePressColor(PressColor newRec)
        {
            try
            {
                PressColor dbRec = new PressColor(newRec.ColorCode);
                if (dbRec.ColorCode > 0)
                {
                    if (newRec.ColorName != dbRec.ColorName)
                    {
                        dbRec.ColorName = newRec.ColorName;
                        dbRec.DateModified = DateTime.Now;
                        dbRec.Save();
                    }
                    return true;
                }
                newRec.DateAdded = DateTime.Now;
                newRec.DateModified = DateTime.Now;
                newRec.Save();

                return true;
            }
            catch (Exception ex)
            {
                throw new Exception("AddOrUpdatePressColor: Error Saving Record. " + ex.Message
                    + " [PressColorCode:" + newRec.ColorCode + " PressColorName: " + newRec.ColorName
                    + "]");
            }
        }

        /// <summary>
        /// Upserts an internet color keyed on ColorCode, using the same steps as
        /// AddOrUpdatePressColor but against the InternetColor record.
        /// </summary>
        public static bool AddOrUpdateInternetColor(InternetColor newRec)
        {
            try
            {
                InternetColor dbRec = new InternetColor(newRec.ColorCode);
                if (dbRec.ColorCode > 0)
                {
                    if (newRec.ColorName != dbRec.ColorName)
                    {
                        dbRec.ColorName = newRec.ColorName;
                        dbRec.DateModified = DateTime.Now;
                        dbRec.Save();
                    }
                    return true;
                }
                newRec.DateAdded = DateTime.Now;
                newRec.DateModified = DateTime.Now;
                newRec.Save();

                return true;
            }
            catch (Exception ex)
            {
                throw new Exception("AddOrUpdateInternetColor: Error Saving Record. " + ex.Message
                    + " [InternetColorCode:" + newRec.ColorCode + " InternetColorName: " + newRec.ColorName
                    + "]");
            }
        }

        /// <summary>
        /// Upserts a visibility row by VisibilityCode. An unchanged name leaves the stored row and
        /// its DateModified untouched.
        /// </summary>
        public static bool AddOrUpdateVisibility(Visibility newRec) {
            try {
                Visibility dbRec = new Visibility(newRec.VisibilityCode);
                if (dbRec.VisibilityCode > 0) {
                    if (newRec.VisibilityName != dbRec.VisibilityName) {
                        dbRec.VisibilityName = newRec.VisibilityName;
                        dbRec.DateModified = DateTime.Now;
                        dbRec.Save();
                    }
                    return true;
                }
                newRec.DateAdded = DateTime.Now;
                newRec.DateModified = DateTime.Now;
                newRec.Save();

                return true;
            } catch (Exception ex) {
                throw new Exception("AddOrUpdateVisibility: Error Saving Record. " + ex.Message
                    + " [VisibilityCode:" + newRec.VisibilityCode + " VisibilityName: " + newRec.VisibilityName
                    + "]");
            }
        }

        /// <summary>
        /// Upserts a news section by SectionCode, updating the name only when it differs.
        /// </summary>
        public static bool AddOrUpdateNewsSection(NewsSection newRec) {
            try {
                NewsSection dbRec = new NewsSection(newRec.SectionCode);
                if (dbRec.SectionCode > 0) {
                    if (newRec.SectionName != dbRec.SectionName) {
                        dbRec.SectionName = newRec.SectionName;
                        dbRec.DateModified = DateTime.Now;
                        dbRec.Save();
                    }
                    return true;
                }
                newRec.DateAdded = DateTime.Now;
                newRec.DateModified = DateTime.Now;
                newRec.Save();

                return true;
            } catch (Exception ex) {
                throw new Exception("AddOrUpdatePressBody: Error Saving Record. " + ex.Message
                    + " [SectionCode:" + newRec.SectionCode + " SectionName: " + newRec.SectionName
                    + "]");
            }
        }

        /// <summary>
        /// Upserts a carrier by CarrierCode, updating the name only when it differs. Identical
        /// input performs a load and no write.
        /// </summary>
        public static bool AddOrUpdateCarrier(Carrier newRec) {
            try {
                Carrier dbRec = new Carrier(newRec.CarrierCode);
                if (dbRec.CarrierCode > 0) {
                    if (newRec.CarrierName != dbRec.CarrierName) {
                        dbRec.CarrierName = newRec.CarrierName;
                        dbRec.DateModified = DateTime.Now;
                        dbRec.Save();
                    }
                    return true;
                }
                newRec.DateAdded = DateTime.Now;
                newRec.DateModified = DateTime.Now;
                newRec.Save();

                return true;
            } catch (Exception ex) {
                throw new Exception("AddOrUpdateCarrier: Error Saving Record. " + ex.Message
                    + " [CarrierCode:" + newRec.CarrierCode + " CarrierName: " + newRec.CarrierName
                    + "]");
            }
        }

        /// <summary>
        /// Builds a product from version data, using versionCode as ProductCode and brandCode as
        /// BrandID, and passes it to AddOrUpdateProduct. The value returned is the ProductID that
        /// method reports. MediaType is left at the new object's default, so the lookup matches on
        /// that value.
        /// </summary>
        public static int GetNewProductCodeForVersion(int brandCode, int versionCode, string versionName, int mediaTypeCode, DateTime rfDate) {
            Product dbProduct = new Product();
            dbProduct.ProductCode = versionCode;
            dbProduct.ProductName = versionName;
            dbProduct.BrandID = brandCode;
            return AddOrUpdateProduct(ref dbProduct, mediaTypeCode, rfDate);
        }

        #endregion

        #region Delete

        /// <summary>
        /// Removes every commercial log row for one RFDate and country. It returns true when the
        /// delete runs and throws otherwise, so it never returns false.
        /// </summary>
        public static bool DeleteAllCommercialByDate(DateTime rfDate, int countryID) {
            // The table name comes from the generated schema, and the query is built before the
            // try. Only Execute failures get the wrapped message.
            SubSonic.DeleteQuery dQuery = new DeleteQuery(CommercialLog.Schema.TableName);
            // Both conditions must match. Rows for the same date in other countries are kept, so a
            // date can be reloaded one country at a time.
            dQuery.WHERE("RFDate", rfDate).AND("CountryID", countryID);
            try {
                dQuery.Execute();
                return true;
            } catch (Exception ex) {
                throw new Exception("DeleteAllCommercialByDate: Error in deleting Commercial Log by Date. " + ex.Message);
            }
        }

        /// <summary>
        /// Removes new commercial log rows for one RFDate and country, using the same steps as
        /// DeleteAllCommercialByDate.
        /// </summary>
        public static bool DeleteAllNewCommercialByDate(DateTime rfDate, int countryID) {
            SubSonic.DeleteQuery dQuery = new DeleteQuery(NewCommercialLog.Schema.TableName);
            dQuery.WHERE("RFDate", rfDate).AND("CountryID", countryID);
            try {
                dQuery.Execute();
                return true;
            } catch (Exception ex) {
                throw new Exception("DeleteAllNewCommercialByDate: Error in deleting Commercial Log by Date. " + ex.Message);
            }
        }

        /// <summary>
        /// Removes press log rows matching both RFDate and CountryID.
        /// </summary>
        public static bool DeleteAllPressByDate(DateTime rfDate, int countryID) {
            SubSonic.DeleteQuery dQuery = new DeleteQuery(PressLog.Schema.TableName);
            dQuery.WHERE("RFDate", rfDate).AND("CountryID", countryID);
            try {
                dQuery.Execute();
                return true;
            } catch (Exception ex) {
                throw new Exception("DeleteAllPressByDate: Error in deleting Press Log by Date. " + ex.Message);
            }
        }

        /// <summary>
        /// Removes outdoor log rows matching both RFDate and CountryID.
        /// </summary>
        public static bool DeleteAllOutDoorByDate(DateTime rfDate, int countryID) {
            SubSonic.DeleteQuery dQuery = new DeleteQuery(OutdoorLog.Schema.TableName);
            dQuery.WHERE("RFDate", rfDate).AND("CountryID", countryID);
            try {
                dQuery.Execute();
                return true;
            } catch (Exception ex) {
                throw new Exception("DeleteAllOutDoorByDate: Error in deleting Outdoor Log by Date. " + ex.Message);
            }
        }

        /// <summary>
        /// The query has no WHERE clause, so every row in the planning log table is deleted.
        /// </summary>
        public static bool DeleteAllPlanning() {
            SubSonic.DeleteQuery dQuery = new DeleteQuery(PlanningLog.Schema.TableName);
            try {
                dQuery.Execute();
                return true;
            } catch (Exception ex) {
                throw new Exception("DeleteAllPlanning: Error in deleting Planning Log. " + ex.Message);
            }
        }

        /// <summary>
        /// Deletes every row of the traffic log table, again with no filter.
        /// </summary>
        public static bool DeleteAllTraffic() {
            SubSonic.DeleteQuery dQuery = new DeleteQuery(TblTrafficLog.Schema.TableName);
            try {
                dQuery.Execute();
                return true;
            } catch (Exception ex) {
                throw new Exception("DeleteAllPlanning: Error in deleting Planning Log. " + ex.Message);
            }
        }

        /// <summary>
        /// Removes news log rows matching both RFDate and CountryID.
        /// </summary>
        public static bool DeleteAllNewsByDate(DateTime rfDate, int countryID) {
            SubSonic.DeleteQuery dQuery = new DeleteQuery(NewsLog.Schema.TableName);
            dQuery.WHERE("RFDate", rfDate).AND("CountryID", countryID);
            try {
                dQuery.Execute();
                return true;
            } catch (Exception ex) {
                throw new Exception("DeleteAllNewsByDate: Error in deleting News Log by Date. " + ex.Message);
            }
        }

        /// <summary>
        /// Passes all five arguments straight to the stored procedure of the same name. The rows
        /// removed depend on that procedure; no result is read, and errors are not wrapped.
        /// </summary>
        public static void DeleteAllMediaByDateBetween(int countryID, DateTime sDate, DateTime eDate, int MediaTypeID, int ConditionAllDelete) {
            SPs.DeleteAllMediaByDateBetween(countryID, sDate, eDate, MediaTypeID, ConditionAllDelete).Execute();
        }

        /// <summary>
        /// Runs the deleteNewsAlert procedure for the date range and discards any result.
        /// </summary>
        public static void deleteNewsAlert(DateTime sDate, DateTime eDate) {
            SPs.deleteNewsAlert(sDate, eDate).Execute();
        }

        /// <summary>
        /// Returns the procedure's scalar as an int. A null scalar becomes 0, and a non-numeric
        /// value throws from Convert.
        /// </summary>
        public static int AdminChangePassword(string UserID, string CurrentPassword, string NewPassword) {
            return Convert.ToInt32(SPs.AdminChangePassword(UserID, CurrentPassword, NewPassword).ExecuteScalar());
        }

        /// <summary>
        /// Stores the content through a procedure and returns its scalar converted with
        /// Convert.ToInt32, so a null result becomes 0.
        /// </summary>
        public static int AdminChangeContactUS(string Content) {
            return Convert.ToInt32(SPs.AdminChangeContactUS(Content).ExecuteScalar());
        }
        #endregion


        /// <summary>
        /// Removes internet log rows matching both RFDate and CountryID, wrapping only Execute
        /// errors.
        /// </summary>
        public static bool DeleteAllInternetByDate(DateTime rfDate, int countryID)
        {
            SubSonic.DeleteQuery dQuery = new DeleteQuery(InternetLog.Schema.TableName);
            dQuery.WHERE("RFDate", rfDate).AND("CountryID", countryID);
            try
            {
                dQuery.Execute();
                return true;
            }
            catch (Exception ex)
            {
                throw new Exception("DeleteAllInternetByDate: Error in deleting Internet Log by Date. " + ex.Message);
            }
        }

        /// <summary>
        /// The nullable arguments are passed through unchanged to the procedure. Only the first
        /// table of the returned data set is used, and a procedure that returns no result set makes
        /// the Tables[0] index throw.
        /// </summary>
        public static DataTable GetVideosAudiosCategory(int? MediaType, int? CategoryID, DateTime sDate, DateTime eDate) {
            return SPs.GetVideosAudiosCategory(MediaType, CategoryID, sDate, eDate).GetDataSet().Tables[0];
        }

        /// <summary>
        /// Same as GetVideosAudiosCategory, but it filters by category name instead of ID and
        /// returns the first result table.
        /// </summary>
        public static DataTable GetVideosAudiosCategoryName(int? MediaType, string CategoryName, DateTime sDate, DateTime eDate) {
            return SPs.GetVideosAudiosCategoryName(MediaType, CategoryName, sDate, eDate).GetDataSet().Tables[0];
        }

        /// <summary>
        /// Returns the first result table of the product-name search procedure.
        /// </summary>
        public static DataTable GetVideosAudiosProductName(int? MediaType, string ProductName) {
            return SPs.GetVideosAudiosProductName(MediaType, ProductName).GetDataSet().Tables[0];
        }

        /// <summary>
        /// Returns the first result table of the advertiser-name search procedure.
        /// </summary>
        public static DataTable GetVideosAudiosAdvertiserName(int? MediaType, string AdvertiserName) {
            return SPs.GetVideosAudiosAdvertiserName(MediaType, AdvertiserName).GetDataSet().Tables[0];
        }

        /// <summary>
        /// Returns the procedure's scalar for this user and module as an int. A null scalar becomes
        /// 0.
        /// </summary>
        public static int GetSiteUsers_ModuleStatus(string UserID, int ModuleID) {
            return Convert.ToInt32(SPs.GetSiteUsers_ModuleStatus(UserID, ModuleID).ExecuteScalar());
        }

        /// <summary>
        /// Returns the procedure's scalar as a string, with Convert.ToString handling the
        /// conversion.
        /// </summary>
        public static string GetSiteUsers_ModuleStatusAll(string UserID) {
            return Convert.ToString(SPs.GetSiteUsers_ModuleStatusAll(UserID).ExecuteScalar());
        }

        /// <summary>
        /// Returns the first result table of GetLastAvailable_All, which takes no parameters.
        /// </summary>
        public static DataTable GetLastAvailable_All() {
            return SPs.GetLastAvailable_All().GetDataSet().Tables[0];
        }

        /// <summary>
        /// Runs the insert procedure for the user ID and IP address and returns nothing.
        /// </summary>
        public static void SiteUser_Insert(int SiteUserID, string IpAddress)
        {
            SPs.SiteUser_Insert(SiteUserID, IpAddress).Execute();
        }

        /// <summary>
        /// Returns the first result table of the user detail procedure for this user.
        /// </summary>
        public static DataTable SiteUser_Detail(int SiteUserID) {
            return SPs.SiteUser_Detail(SiteUserID).GetDataSet().Tables[0];
        }

        /// <summary>
        /// Returns the first result table of the advertiser search procedure. A null argument is
        /// passed through unchanged.
        /// </summary>
        public static DataTable GetVideosAudiosAdvertiser(int? MediaType, int? AdvertiserID) {
            return SPs.GetVideosAudiosAdvertiser(MediaType, AdvertiserID).GetDataSet().Tables[0];
        }

        /// <summary>
        /// Returns the first result table of the product search procedure, with the nullable
        /// arguments passed through unchanged.
        /// </summary>
        public static DataTable GetVideosAudiosProduct(int? MediaType, int? ProductID) {
            return SPs.GetVideosAudiosProduct(MediaType, ProductID).GetDataSet().Tables[0];
        }

        /// <summary>
        /// Returns the first result table of GetPlanningMediaCodes.
        /// </summary>
        public static DataTable GetPlanningMediaCodes() {
            return SPs.GetPlanningMediaCodes().GetDataSet().Tables[0];
        }

        /// <summary>
        /// Returns the first result table for the given MediaCode string.
        /// </summary>
        public static DataTable GetPlanning_SelectedMedia(string MediaCode) {
            return SPs.GetPlanning_SelectedMedia(MediaCode).GetDataSet().Tables[0];
        }

        /// <summary>
        /// Passes both strings unchanged to the procedure and returns its first result table.
        /// </summary>
        public static DataTable GetPlanning_SelectedBillBordsTypeOfCarriers(string MediaCode, string Carriers) {
            return SPs.GetPlanning_SelectedBillBordsTypeOfCarriers(MediaCode, Carriers).GetDataSet().Tables[0];
        }

        /// <summary>
        /// Returns the first table from GetCompetitionBrands_CategoryName.
        /// </summary>
        public static DataTable GetCompetitionBrands_CategoryName(string CategoryName)
        {
            return SPs.GetCompetitionBrands_CategoryName(CategoryName).GetDataSet().Tables[0];
        }

        /// <summary>
        /// Runs the same procedure as GetCompetitionBrands_CategoryName but returns its second
        /// table. That index throws if the procedure returns fewer than two result sets.
        /// </summary>
        public static DataTable GetCompetitionAdvertisers_CategoryName(string CategoryName)
        {
            return SPs.GetCompetitionBrands_CategoryName(CategoryName).GetDataSet().Tables[1];
        }

        /// <summary>
        /// Deletes news alert rows whose RFDate equals rfDate. Only that one condition goes into
        /// the query's WHERE clause.
        /// </summary>
        public static bool DeleteAllNewsAlertByDate(DateTime rfDate, int countryID) {
            SubSonic.DeleteQuery dQuery = new DeleteQuery(TblNewsAlert.Schema.TableName);
            dQuery.WHERE("RFDate", rfDate);
            try {
                dQuery.Execute();
                return true;
            } catch (Exception ex) {
                throw new Exception("DeleteAllNewsAlertByDate: Error in deleting Internet Log by Date. " + ex.Message);
            }
        }
    }
}
