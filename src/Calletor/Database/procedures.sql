-- Stored procedures the code calls (SPs*.cs wrappers and the SPs.7.cs additions), for MariaDB with
-- sql_mode=MSSQL. Load after schema.sql: mariadb calletor < procedures.sql
-- Parameters are positional, in the wrapper's AddParameter order, named p_<wrapper parameter name>.
-- Codes passed by the filter pages are row ids (SectorID, BrandID, ...); 0 or '' means "any".

-- 1 when the user's company may see the category (UnlimitedCategories or a CompanyCategory row, whose
-- CategoryCode holds the CategoryID); users without a company see everything.
DROP FUNCTION IF EXISTS UserCategoryAllowed;
DELIMITER //
CREATE FUNCTION UserCategoryAllowed(p_UserID INT, p_CategoryID INT) RETURNS INT READS SQL DATA
BEGIN
  RETURN IFNULL((SELECT CASE WHEN c.UnlimitedCategories = 1 OR EXISTS (SELECT 1 FROM CompanyCategory cc
      WHERE cc.CompanyCode = c.CompanyCode AND cc.CategoryCode = p_CategoryID) THEN 1 ELSE 0 END
    FROM SiteUser s JOIN Company c ON c.CompanyCode = s.CompanyCode WHERE s.SiteUserID = p_UserID LIMIT 1), 1);
END //
DELIMITER ;

-- News-alert dates arrive as text: M/d/yyyy (optionally with a time), M_d_yyyy or yyyy-MM-dd.
DROP FUNCTION IF EXISTS NewsAlertDate;
DELIMITER //
CREATE FUNCTION NewsAlertDate(p_s VARCHAR(100)) RETURNS DATE DETERMINISTIC
BEGIN
  DECLARE v VARCHAR(100) DEFAULT TRIM(REPLACE(IFNULL(p_s, ''), '_', '/'));
  IF v = '' THEN RETURN NULL; END IF;
  IF v REGEXP '^[0-9]{4}-' THEN RETURN CAST(LEFT(v, 10) AS DATE); END IF;
  RETURN STR_TO_DATE(SUBSTRING_INDEX(v, ' ', 1), '%m/%d/%Y');
END //
DELIMITER ;

-- 1 when a news alert's media type is among the media named in the code (e.g. 'TV,Press'); a code
-- naming no media type ('last', 'pending', 'Today', 'All', '') matches every alert.
DROP FUNCTION IF EXISTS NewsAlertCodeMatch;
DELIMITER //
CREATE FUNCTION NewsAlertCodeMatch(p_code VARCHAR(4000), p_MediaTypeName VARCHAR(100)) RETURNS INT READS SQL DATA
BEGIN
  DECLARE v VARCHAR(4000) DEFAULT REPLACE(IFNULL(p_code, ''), ' ', '');
  IF NOT EXISTS (SELECT 1 FROM MediaType WHERE FIND_IN_SET(MediaTypeName, v) > 0) THEN RETURN 1; END IF;
  RETURN FIND_IN_SET(IFNULL(p_MediaTypeName, ''), v) > 0;
END //
DELIMITER ;

-- Returns tmpReport sorted by the grid's sort expression (names, commas and ASC/DESC only), one page
-- of it when p_PageSize > 0, with the row count of the whole set in a column named p_Total.
DROP PROCEDURE IF EXISTS ReportPage;
DELIMITER //
CREATE PROCEDURE ReportPage(IN p_sort VARCHAR(4000), IN p_Page INT, IN p_PageSize INT, IN p_Total VARCHAR(30))
BEGIN
  DECLARE v_sort VARCHAR(4000) DEFAULT REGEXP_REPLACE(IFNULL(p_sort, ''), '[^A-Za-z0-9_, ]', '');
  SET @rp_total = (SELECT COUNT(*) FROM tmpReport);
  SET @rp_sql = CONCAT('SELECT t.*, ? AS ', p_Total, ' FROM tmpReport t', IF(TRIM(v_sort) = '', '', CONCAT(' ORDER BY ', v_sort)));
  IF p_PageSize > 0 THEN
    SET @rp_sql = CONCAT(@rp_sql, ' LIMIT ', p_PageSize, ' OFFSET ', (GREATEST(IFNULL(p_Page, 1), 1) - 1) * p_PageSize);
  END IF;
  PREPARE rp_stmt FROM @rp_sql;
  EXECUTE rp_stmt USING @rp_total;
  DEALLOCATE PREPARE rp_stmt;
END //
DELIMITER ;

-- Fills tmpAllMedia with one row per insertion of every log (TV, radio, cable, press, outdoor,
-- internet, news) between the two dates, end day included, with names, files and price.
DROP PROCEDURE IF EXISTS AllMediaRows;
DELIMITER //
CREATE PROCEDURE AllMediaRows(IN p_SDate DATETIME, IN p_EDate DATETIME)
BEGIN
  DROP TEMPORARY TABLE IF EXISTS tmpAllMedia;
  CREATE TEMPORARY TABLE tmpAllMedia AS
  SELECT l.RFDate, m.MediaTypeCode, mt.MediaTypeName,
    CASE m.MediaTypeCode WHEN 1 THEN 'TV' WHEN 3 THEN 'RD' WHEN 5 THEN 'CB' WHEN 6 THEN 'PR' WHEN 7 THEN 'OD' WHEN 8 THEN 'NS' WHEN 9 THEN 'IN' END AS MediaType,
    l.MediaCode, m.MediaName, l.SectorID, se.SectorName, l.SubSectorID, ss.SubSectorName, l.CategoryID, ca.CategoryName,
    l.AdvertiserID, ad.AdvertiserName, l.AgencyID, ag.AgencyName, l.BrandID, br.BrandName, l.ProductID, pr.ProductName,
    l.ProdVersionID, pv.ProdVersionName, pv.ProdVersionCode, pr.ProductCode, l.RealCost,
    IFNULL(pv.PricePerSecond, 0) * IFNULL(NULLIF(pv.Duration, 0), 1) AS Price,
    pv.ShortVideo, pv.FullVideo, pv.ShortVideoFile, pv.FullVideoFile, pv.RadioFile, pv.CableFile,
    IF(m.MediaTypeCode = 9, pv.InternetFile, pv.PressFile) AS PressFile, pv.OutDoorFile, pv.InternetFile,
    CASE m.MediaTypeCode WHEN 1 THEN IFNULL(pv.FullVideoFile, pv.ShortVideoFile) WHEN 3 THEN pv.RadioFile WHEN 5 THEN pv.CableFile
      WHEN 6 THEN pv.PressFile WHEN 7 THEN pv.OutDoorFile WHEN 9 THEN pv.InternetFile ELSE l.CropPicture END AS DFile,
    pv.OutDoorFile AS NewOutDoorFile, l.StreetGraph, l.CropPicture, l.FullPagePicture, l.FirstAppearance
  FROM (
    SELECT c.RFDate, c.MediaCode, c.SectorID, c.SubSectorID, c.CategoryID, c.AdvertiserID, c.AgencyID, c.BrandID, c.ProductID, c.ProdVersionID, c.RealCost,
      NULL AS StreetGraph, NULL AS CropPicture, NULL AS FullPagePicture,
      c.RFDate = (SELECT MIN(f.RFDate) FROM CommercialLog f WHERE f.ProdVersionID = c.ProdVersionID) AS FirstAppearance
    FROM CommercialLog c WHERE c.RFDate >= p_SDate AND c.RFDate < p_EDate + INTERVAL 1 DAY
    UNION ALL
    SELECT p.RFDate, p.MediaCode, p.SectorID, p.SubSectorID, p.CategoryID, p.AdvertiserID, p.AgencyID, p.BrandID, p.ProductID, p.ProdVersionID, p.RealCost,
      NULL, NULL, NULL, p.RFDate = (SELECT MIN(f.RFDate) FROM PressLog f WHERE f.ProdVersionID = p.ProdVersionID)
    FROM PressLog p WHERE p.RFDate >= p_SDate AND p.RFDate < p_EDate + INTERVAL 1 DAY
    UNION ALL
    SELECT o.RFDate, o.MediaCode, o.SectorID, o.SubSectorID, o.CategoryID, o.AdvertiserID, o.AgencyID, o.BrandID, o.ProductID, o.ProdVersionID, o.RealCost,
      CONCAT(o.PhotoCode, '.jpg'), NULL, NULL, o.RFDate = (SELECT MIN(f.RFDate) FROM OutdoorLog f WHERE f.ProdVersionID = o.ProdVersionID)
    FROM OutdoorLog o WHERE o.RFDate >= p_SDate AND o.RFDate < p_EDate + INTERVAL 1 DAY
    UNION ALL
    SELECT i.RFDate, i.MediaCode, i.SectorID, i.SubSectorID, i.CategoryID, i.AdvertiserID, i.AgencyID, i.BrandID, i.ProductID, i.ProdVersionID, i.RealCost,
      NULL, NULL, NULL, i.RFDate = (SELECT MIN(f.RFDate) FROM InternetLog f WHERE f.ProdVersionID = i.ProdVersionID)
    FROM InternetLog i WHERE i.RFDate >= p_SDate AND i.RFDate < p_EDate + INTERVAL 1 DAY
    UNION ALL
    SELECT n.RFDate, n.MediaCode, n.SectorID, n.SubSectorID, n.CategoryID, NULL, NULL, p2.BrandID, n.ProductID, NULL, n.RealCost,
      NULL, n.CropPicture, n.FullPagePicture, n.RFDate = (SELECT MIN(f.RFDate) FROM NewsLog f WHERE f.ProductID = n.ProductID)
    FROM NewsLog n LEFT JOIN Product p2 ON p2.ProductID = n.ProductID WHERE n.RFDate >= p_SDate AND n.RFDate < p_EDate + INTERVAL 1 DAY
  ) l
  LEFT JOIN Medium m ON m.MediaCode = l.MediaCode
  LEFT JOIN MediaType mt ON mt.MediaTypeCode = m.MediaTypeCode
  LEFT JOIN Sector se ON se.SectorID = l.SectorID
  LEFT JOIN SubSector ss ON ss.SubSectorID = l.SubSectorID
  LEFT JOIN Category ca ON ca.CategoryID = l.CategoryID
  LEFT JOIN Advertiser ad ON ad.AdvertiserID = l.AdvertiserID
  LEFT JOIN Agency ag ON ag.AgencyID = l.AgencyID
  LEFT JOIN Brand br ON br.BrandID = l.BrandID
  LEFT JOIN Product pr ON pr.ProductID = l.ProductID
  LEFT JOIN ProdVersion pv ON pv.ProdVersionID = l.ProdVersionID;
END //
DELIMITER ;

-- Fills tmpRows with the vCommercialLog rows (with their price) that the Commercial report's filters choose;
-- the paged report, its export and its count read them.
DROP PROCEDURE IF EXISTS CommercialRows;
DELIMITER //
CREATE PROCEDURE CommercialRows(IN p_UserID INT, IN p_SDate DATETIME, IN p_EDate DATETIME, IN p_MediaTypeCode INT, IN p_MediaCodes VARCHAR(4000), IN p_ProgramCode INT, IN p_SectorCode INT, IN p_SubSectorCode INT, IN p_SubSector2Code INT, IN p_CategoryCode INT, IN p_AdvertiserCode INT, IN p_BrandCode INT, IN p_ProductCode INT, IN p_ProdVersionCode INT, IN p_AgencyCode INT, IN p_STime INT, IN p_ETime INT, IN p_SDuration INT, IN p_EDuration INT, IN p_PosInBreak INT, IN p_SPrice INT, IN p_EPrice INT, IN p_Fa TINYINT)
BEGIN
  DROP TEMPORARY TABLE IF EXISTS tmpRows;
  CREATE TEMPORARY TABLE tmpRows AS
  SELECT v.*, IFNULL(pv.PricePerSecond, 0) * IFNULL(NULLIF(pv.Duration, 0), 1) AS Price
  FROM vCommercialLog v LEFT JOIN ProdVersion pv ON pv.ProdVersionID = v.ProdVersionID
  WHERE v.RFDate >= p_SDate AND v.RFDate < p_EDate + INTERVAL 1 DAY
    AND (p_MediaTypeCode = 0 OR v.MediaTypeCode = p_MediaTypeCode)
    AND (IFNULL(p_MediaCodes, '') = '' OR FIND_IN_SET(v.MediaCode, REPLACE(p_MediaCodes, ' ', '')) > 0)
    AND (IFNULL(p_ProgramCode, 0) = 0 OR v.ProgramCode = p_ProgramCode)
    AND (IFNULL(p_SectorCode, 0) = 0 OR v.SectorID = p_SectorCode)
    AND (IFNULL(p_SubSectorCode, 0) = 0 OR v.SubSectorID = p_SubSectorCode)
    AND (IFNULL(p_SubSector2Code, 0) = 0 OR v.SubSector2ID = p_SubSector2Code)
    AND (IFNULL(p_CategoryCode, 0) = 0 OR v.CategoryID = p_CategoryCode)
    AND (IFNULL(p_AdvertiserCode, 0) = 0 OR v.AdvertiserID = p_AdvertiserCode)
    AND (IFNULL(p_BrandCode, 0) = 0 OR v.BrandID = p_BrandCode)
    AND (IFNULL(p_ProductCode, 0) = 0 OR v.ProductID = p_ProductCode)
    AND (IFNULL(p_ProdVersionCode, 0) = 0 OR v.ProdVersionID = p_ProdVersionCode)
    AND (IFNULL(p_AgencyCode, 0) = 0 OR v.AgencyID = p_AgencyCode)
    AND (p_STime = 0 OR v.TimeStart >= p_STime) AND (p_ETime = 0 OR v.TimeStart <= p_ETime)
    AND (p_SDuration = 0 OR v.Duration >= p_SDuration) AND (p_EDuration = 0 OR v.Duration <= p_EDuration)
    AND (p_PosInBreak = 0 OR v.PositionInBreak = p_PosInBreak)
    AND (p_SPrice = 0 OR v.RealCost >= p_SPrice) AND (p_EPrice = 0 OR v.RealCost <= p_EPrice)
    AND (p_Fa = 0 OR v.RFDate = (SELECT MIN(f.RFDate) FROM CommercialLog f WHERE f.ProdVersionID = v.ProdVersionID))
    AND UserCategoryAllowed(p_UserID, v.CategoryID);
END //
DELIMITER ;

DROP PROCEDURE IF EXISTS GetReport_Commercial_Paged;
DELIMITER //
CREATE PROCEDURE GetReport_Commercial_Paged(IN p_UserID INT, IN p_Page INT, IN p_PageSize INT, IN p_sortColumn VARCHAR(4000), IN p_SDate DATETIME, IN p_EDate DATETIME, IN p_MediaTypeCode INT, IN p_MediaCodes VARCHAR(4000), IN p_ProgramCode INT, IN p_SectorCode INT, IN p_SubSectorCode INT, IN p_SubSector2Code INT, IN p_CategoryCode INT, IN p_AdvertiserCode INT, IN p_BrandCode INT, IN p_ProductCode INT, IN p_ProdVersionCode INT, IN p_AgencyCode INT, IN p_STime INT, IN p_ETime INT, IN p_SDuration INT, IN p_EDuration INT, IN p_PosInBreak INT, IN p_SPrice INT, IN p_EPrice INT, IN p_Fa TINYINT)
BEGIN
  CALL CommercialRows(p_UserID, p_SDate, p_EDate, p_MediaTypeCode, p_MediaCodes, p_ProgramCode, p_SectorCode, p_SubSectorCode, p_SubSector2Code, p_CategoryCode, p_AdvertiserCode, p_BrandCode, p_ProductCode, p_ProdVersionCode, p_AgencyCode, p_STime, p_ETime, p_SDuration, p_EDuration, p_PosInBreak, p_SPrice, p_EPrice, p_Fa);
  DROP TEMPORARY TABLE IF EXISTS tmpReport;
  CREATE TEMPORARY TABLE tmpReport AS SELECT * FROM tmpRows;
  CALL ReportPage(p_sortColumn, p_Page, p_PageSize, 'TotalRecords');
END //
DELIMITER ;

DROP PROCEDURE IF EXISTS GetReport_Commercial_PagedExport;
DELIMITER //
CREATE PROCEDURE GetReport_Commercial_PagedExport(IN p_UserID INT, IN p_Page INT, IN p_PageSize INT, IN p_sortColumn VARCHAR(4000), IN p_SDate DATETIME, IN p_EDate DATETIME, IN p_MediaTypeCode INT, IN p_MediaCodes VARCHAR(4000), IN p_ProgramCode INT, IN p_SectorCode INT, IN p_SubSectorCode INT, IN p_SubSector2Code INT, IN p_CategoryCode INT, IN p_AdvertiserCode INT, IN p_BrandCode INT, IN p_ProductCode INT, IN p_ProdVersionCode INT, IN p_AgencyCode INT, IN p_STime INT, IN p_ETime INT, IN p_SDuration INT, IN p_EDuration INT, IN p_PosInBreak INT, IN p_SPrice INT, IN p_EPrice INT, IN p_Fa TINYINT)
BEGIN
  CALL CommercialRows(p_UserID, p_SDate, p_EDate, p_MediaTypeCode, p_MediaCodes, p_ProgramCode, p_SectorCode, p_SubSectorCode, p_SubSector2Code, p_CategoryCode, p_AdvertiserCode, p_BrandCode, p_ProductCode, p_ProdVersionCode, p_AgencyCode, p_STime, p_ETime, p_SDuration, p_EDuration, p_PosInBreak, p_SPrice, p_EPrice, p_Fa);
  DROP TEMPORARY TABLE IF EXISTS tmpReport;
  CREATE TEMPORARY TABLE tmpReport AS
  SELECT v.RFDate AS [Date], v.MediaTypeName AS Media, v.MediaName AS Channel, v.ProgramName AS Program, v.SectorName AS Sector,
    v.SubSectorName AS SubSector, v.CategoryName AS Category, v.AgencyName AS Agency, v.AdvertiserName AS Advertiser,
    v.BrandName AS Brand, v.ProductName AS Product, v.ProdVersionName AS Version, v.TimeStartFormatted AS StartTime,
    v.TimeEndFormatted AS EndTime, v.Duration, v.PositionInBreak, v.RealCost AS Investment
  FROM tmpRows v;
  CALL ReportPage(p_sortColumn, 1, 0, 'TotalRecords');
END //
DELIMITER ;

DROP PROCEDURE IF EXISTS GetReport_Commercial_Count;
DELIMITER //
CREATE PROCEDURE GetReport_Commercial_Count(IN p_UserID INT, IN p_Page INT, IN p_PageSize INT, IN p_sortColumn VARCHAR(4000), IN p_SDate DATETIME, IN p_EDate DATETIME, IN p_MediaTypeCode INT, IN p_MediaCodes VARCHAR(4000), IN p_ProgramCode INT, IN p_SectorCode INT, IN p_SubSectorCode INT, IN p_SubSector2Code INT, IN p_CategoryCode INT, IN p_AdvertiserCode INT, IN p_BrandCode INT, IN p_ProductCode INT, IN p_ProdVersionCode INT, IN p_AgencyCode INT, IN p_STime INT, IN p_ETime INT, IN p_SDuration INT, IN p_EDuration INT, IN p_PosInBreak INT, IN p_SPrice INT, IN p_EPrice INT, IN p_Fa TINYINT)
BEGIN
  CALL CommercialRows(p_UserID, p_SDate, p_EDate, p_MediaTypeCode, p_MediaCodes, p_ProgramCode, p_SectorCode, p_SubSectorCode, p_SubSector2Code, p_CategoryCode, p_AdvertiserCode, p_BrandCode, p_ProductCode, p_ProdVersionCode, p_AgencyCode, p_STime, p_ETime, p_SDuration, p_EDuration, p_PosInBreak, p_SPrice, p_EPrice, p_Fa);
  SELECT v.MediaTypeCode AS MediaType, v.MediaTypeName, COUNT(*) AS CountRecord, SUM(IFNULL(v.RealCost, 0)) AS Investment,
    FORMAT(SUM(IFNULL(v.RealCost, 0)), 2) AS InvestmentGrid
  FROM tmpRows v GROUP BY v.MediaTypeCode, v.MediaTypeName ORDER BY v.MediaTypeCode;
END //
DELIMITER ;

-- Fills tmpRows with the vPressLog rows (with their price) that the Press report's filters choose;
-- the paged report, its export and its count read them.
DROP PROCEDURE IF EXISTS PressRows;
DELIMITER //
CREATE PROCEDURE PressRows(IN p_UserID INT, IN p_SDate DATETIME, IN p_EDate DATETIME, IN p_MediaTypeCode INT, IN p_MediaCodes VARCHAR(4000), IN p_SectorCode INT, IN p_SubSectorCode INT, IN p_SubSector2Code INT, IN p_CategoryCode INT, IN p_AdvertiserCode INT, IN p_BrandCode INT, IN p_ProductCode INT, IN p_ProdVersionCode INT, IN p_AgencyCode INT, IN p_SPrice INT, IN p_EPrice INT, IN p_Fa TINYINT)
BEGIN
  DROP TEMPORARY TABLE IF EXISTS tmpRows;
  CREATE TEMPORARY TABLE tmpRows AS
  SELECT v.*, IFNULL(pv.PricePerSecond, 0) * IFNULL(NULLIF(pv.Duration, 0), 1) AS Price, pv.PressFile, pv.PressFile AS NewPressFile
  FROM vPressLog v LEFT JOIN ProdVersion pv ON pv.ProdVersionID = v.ProdVersionID
  WHERE v.RFDate >= p_SDate AND v.RFDate < p_EDate + INTERVAL 1 DAY
    AND (p_MediaTypeCode = 0 OR v.MediaTypeCode = p_MediaTypeCode)
    AND (IFNULL(p_MediaCodes, '') = '' OR FIND_IN_SET(v.MediaCode, REPLACE(p_MediaCodes, ' ', '')) > 0)
    AND (IFNULL(p_SectorCode, 0) = 0 OR v.SectorID = p_SectorCode)
    AND (IFNULL(p_SubSectorCode, 0) = 0 OR v.SubSectorID = p_SubSectorCode)
    AND (IFNULL(p_CategoryCode, 0) = 0 OR v.CategoryID = p_CategoryCode)
    AND (IFNULL(p_AdvertiserCode, 0) = 0 OR v.AdvertiserID = p_AdvertiserCode)
    AND (IFNULL(p_BrandCode, 0) = 0 OR v.BrandID = p_BrandCode)
    AND (IFNULL(p_ProductCode, 0) = 0 OR v.ProductID = p_ProductCode)
    AND (IFNULL(p_ProdVersionCode, 0) = 0 OR v.ProdVersionID = p_ProdVersionCode)
    AND (IFNULL(p_AgencyCode, 0) = 0 OR v.AgencyID = p_AgencyCode)
    AND (p_SPrice = 0 OR v.RealCost >= p_SPrice) AND (p_EPrice = 0 OR v.RealCost <= p_EPrice)
    AND (p_Fa = 0 OR v.RFDate = (SELECT MIN(f.RFDate) FROM PressLog f WHERE f.ProdVersionID = v.ProdVersionID))
    AND UserCategoryAllowed(p_UserID, v.CategoryID);
END //
DELIMITER ;

DROP PROCEDURE IF EXISTS GetReport_Press_Paged;
DELIMITER //
CREATE PROCEDURE GetReport_Press_Paged(IN p_UserID INT, IN p_Page INT, IN p_PageSize INT, IN p_sortColumn VARCHAR(4000), IN p_SDate DATETIME, IN p_EDate DATETIME, IN p_MediaTypeCode INT, IN p_MediaCodes VARCHAR(4000), IN p_SectorCode INT, IN p_SubSectorCode INT, IN p_SubSector2Code INT, IN p_CategoryCode INT, IN p_AdvertiserCode INT, IN p_BrandCode INT, IN p_ProductCode INT, IN p_ProdVersionCode INT, IN p_AgencyCode INT, IN p_SPrice INT, IN p_EPrice INT, IN p_Fa TINYINT)
BEGIN
  CALL PressRows(p_UserID, p_SDate, p_EDate, p_MediaTypeCode, p_MediaCodes, p_SectorCode, p_SubSectorCode, p_SubSector2Code, p_CategoryCode, p_AdvertiserCode, p_BrandCode, p_ProductCode, p_ProdVersionCode, p_AgencyCode, p_SPrice, p_EPrice, p_Fa);
  DROP TEMPORARY TABLE IF EXISTS tmpReport;
  CREATE TEMPORARY TABLE tmpReport AS SELECT * FROM tmpRows;
  CALL ReportPage(p_sortColumn, p_Page, p_PageSize, 'TotalRecords');
END //
DELIMITER ;

DROP PROCEDURE IF EXISTS GetReport_Press_PagedExport;
DELIMITER //
CREATE PROCEDURE GetReport_Press_PagedExport(IN p_UserID INT, IN p_Page INT, IN p_PageSize INT, IN p_sortColumn VARCHAR(4000), IN p_SDate DATETIME, IN p_EDate DATETIME, IN p_MediaTypeCode INT, IN p_MediaCodes VARCHAR(4000), IN p_SectorCode INT, IN p_SubSectorCode INT, IN p_SubSector2Code INT, IN p_CategoryCode INT, IN p_AdvertiserCode INT, IN p_BrandCode INT, IN p_ProductCode INT, IN p_ProdVersionCode INT, IN p_AgencyCode INT, IN p_SPrice INT, IN p_EPrice INT, IN p_Fa TINYINT)
BEGIN
  CALL PressRows(p_UserID, p_SDate, p_EDate, p_MediaTypeCode, p_MediaCodes, p_SectorCode, p_SubSectorCode, p_SubSector2Code, p_CategoryCode, p_AdvertiserCode, p_BrandCode, p_ProductCode, p_ProdVersionCode, p_AgencyCode, p_SPrice, p_EPrice, p_Fa);
  DROP TEMPORARY TABLE IF EXISTS tmpReport;
  CREATE TEMPORARY TABLE tmpReport AS
  SELECT v.RFDate AS [Date], v.MediaTypeName AS Media, v.MediaName AS Channel, v.SectorName AS Sector,
    v.SubSectorName AS SubSector, v.CategoryName AS Category, v.AgencyName AS Agency, v.AdvertiserName AS Advertiser,
    v.BrandName AS Brand, v.ProductName AS Product, v.ProdVersionName AS Version, v.TimeStartFormatted AS StartTime,
    v.TimeEndFormatted AS EndTime, v.RealCost AS Investment, v.PressBodyName AS PressBody, v.ColorName AS ColorCode, v.ClassCode, v.Wide AS Wide, v.Length, v.PageNumber
  FROM tmpRows v;
  CALL ReportPage(p_sortColumn, 1, 0, 'TotalRecords');
END //
DELIMITER ;

DROP PROCEDURE IF EXISTS GetReport_Press_Count;
DELIMITER //
CREATE PROCEDURE GetReport_Press_Count(IN p_UserID INT, IN p_Page INT, IN p_PageSize INT, IN p_sortColumn VARCHAR(4000), IN p_SDate DATETIME, IN p_EDate DATETIME, IN p_MediaTypeCode INT, IN p_MediaCodes VARCHAR(4000), IN p_SectorCode INT, IN p_SubSectorCode INT, IN p_SubSector2Code INT, IN p_CategoryCode INT, IN p_AdvertiserCode INT, IN p_BrandCode INT, IN p_ProductCode INT, IN p_ProdVersionCode INT, IN p_AgencyCode INT, IN p_SPrice INT, IN p_EPrice INT, IN p_Fa TINYINT)
BEGIN
  CALL PressRows(p_UserID, p_SDate, p_EDate, p_MediaTypeCode, p_MediaCodes, p_SectorCode, p_SubSectorCode, p_SubSector2Code, p_CategoryCode, p_AdvertiserCode, p_BrandCode, p_ProductCode, p_ProdVersionCode, p_AgencyCode, p_SPrice, p_EPrice, p_Fa);
  SELECT v.MediaTypeCode AS MediaType, v.MediaTypeName, COUNT(*) AS CountRecord, SUM(IFNULL(v.RealCost, 0)) AS Investment,
    FORMAT(SUM(IFNULL(v.RealCost, 0)), 2) AS InvestmentGrid
  FROM tmpRows v GROUP BY v.MediaTypeCode, v.MediaTypeName ORDER BY v.MediaTypeCode;
END //
DELIMITER ;

-- Fills tmpRows with the vInternetLog rows (with their price) that the Internet report's filters choose;
-- the paged report, its export and its count read them.
DROP PROCEDURE IF EXISTS InternetRows;
DELIMITER //
CREATE PROCEDURE InternetRows(IN p_UserID INT, IN p_SDate DATETIME, IN p_EDate DATETIME, IN p_MediaTypeCode INT, IN p_MediaCodes VARCHAR(4000), IN p_SectorCode INT, IN p_SubSectorCode INT, IN p_SubSector2Code INT, IN p_CategoryCode INT, IN p_AdvertiserCode INT, IN p_BrandCode INT, IN p_ProductCode INT, IN p_ProdVersionCode INT, IN p_AgencyCode INT, IN p_SPrice INT, IN p_EPrice INT, IN p_Fa TINYINT)
BEGIN
  DROP TEMPORARY TABLE IF EXISTS tmpRows;
  CREATE TEMPORARY TABLE tmpRows AS
  SELECT v.*, IFNULL(pv.PricePerSecond, 0) * IFNULL(NULLIF(pv.Duration, 0), 1) AS Price, pv.InternetFile, pv.InternetFile AS NewInternetFile
  FROM vInternetLog v LEFT JOIN ProdVersion pv ON pv.ProdVersionID = v.ProdVersionID
  WHERE v.RFDate >= p_SDate AND v.RFDate < p_EDate + INTERVAL 1 DAY
    AND (p_MediaTypeCode = 0 OR v.MediaTypeCode = p_MediaTypeCode)
    AND (IFNULL(p_MediaCodes, '') = '' OR FIND_IN_SET(v.MediaCode, REPLACE(p_MediaCodes, ' ', '')) > 0)
    AND (IFNULL(p_SectorCode, 0) = 0 OR v.SectorID = p_SectorCode)
    AND (IFNULL(p_SubSectorCode, 0) = 0 OR v.SubSectorID = p_SubSectorCode)
    AND (IFNULL(p_CategoryCode, 0) = 0 OR v.CategoryID = p_CategoryCode)
    AND (IFNULL(p_AdvertiserCode, 0) = 0 OR v.AdvertiserID = p_AdvertiserCode)
    AND (IFNULL(p_BrandCode, 0) = 0 OR v.BrandID = p_BrandCode)
    AND (IFNULL(p_ProductCode, 0) = 0 OR v.ProductID = p_ProductCode)
    AND (IFNULL(p_ProdVersionCode, 0) = 0 OR v.ProdVersionID = p_ProdVersionCode)
    AND (IFNULL(p_AgencyCode, 0) = 0 OR v.AgencyID = p_AgencyCode)
    AND (p_SPrice = 0 OR v.RealCost >= p_SPrice) AND (p_EPrice = 0 OR v.RealCost <= p_EPrice)
    AND (p_Fa = 0 OR v.RFDate = (SELECT MIN(f.RFDate) FROM InternetLog f WHERE f.ProdVersionID = v.ProdVersionID))
    AND UserCategoryAllowed(p_UserID, v.CategoryID);
END //
DELIMITER ;

DROP PROCEDURE IF EXISTS GetReport_Internet_Paged;
DELIMITER //
CREATE PROCEDURE GetReport_Internet_Paged(IN p_UserID INT, IN p_Page INT, IN p_PageSize INT, IN p_sortColumn VARCHAR(4000), IN p_SDate DATETIME, IN p_EDate DATETIME, IN p_MediaTypeCode INT, IN p_MediaCodes VARCHAR(4000), IN p_SectorCode INT, IN p_SubSectorCode INT, IN p_SubSector2Code INT, IN p_CategoryCode INT, IN p_AdvertiserCode INT, IN p_BrandCode INT, IN p_ProductCode INT, IN p_ProdVersionCode INT, IN p_AgencyCode INT, IN p_SPrice INT, IN p_EPrice INT, IN p_Fa TINYINT)
BEGIN
  CALL InternetRows(p_UserID, p_SDate, p_EDate, p_MediaTypeCode, p_MediaCodes, p_SectorCode, p_SubSectorCode, p_SubSector2Code, p_CategoryCode, p_AdvertiserCode, p_BrandCode, p_ProductCode, p_ProdVersionCode, p_AgencyCode, p_SPrice, p_EPrice, p_Fa);
  DROP TEMPORARY TABLE IF EXISTS tmpReport;
  CREATE TEMPORARY TABLE tmpReport AS SELECT * FROM tmpRows;
  CALL ReportPage(p_sortColumn, p_Page, p_PageSize, 'TotalRecords');
END //
DELIMITER ;

DROP PROCEDURE IF EXISTS GetReport_Internet_PagedExport;
DELIMITER //
CREATE PROCEDURE GetReport_Internet_PagedExport(IN p_UserID INT, IN p_Page INT, IN p_PageSize INT, IN p_sortColumn VARCHAR(4000), IN p_SDate DATETIME, IN p_EDate DATETIME, IN p_MediaTypeCode INT, IN p_MediaCodes VARCHAR(4000), IN p_SectorCode INT, IN p_SubSectorCode INT, IN p_SubSector2Code INT, IN p_CategoryCode INT, IN p_AdvertiserCode INT, IN p_BrandCode INT, IN p_ProductCode INT, IN p_ProdVersionCode INT, IN p_AgencyCode INT, IN p_SPrice INT, IN p_EPrice INT, IN p_Fa TINYINT)
BEGIN
  CALL InternetRows(p_UserID, p_SDate, p_EDate, p_MediaTypeCode, p_MediaCodes, p_SectorCode, p_SubSectorCode, p_SubSector2Code, p_CategoryCode, p_AdvertiserCode, p_BrandCode, p_ProductCode, p_ProdVersionCode, p_AgencyCode, p_SPrice, p_EPrice, p_Fa);
  DROP TEMPORARY TABLE IF EXISTS tmpReport;
  CREATE TEMPORARY TABLE tmpReport AS
  SELECT v.RFDate AS [Date], v.MediaTypeName AS Media, v.MediaName AS Channel, v.SectorName AS Sector,
    v.SubSectorName AS SubSector, v.CategoryName AS Category, v.AgencyName AS Agency, v.AdvertiserName AS Advertiser,
    v.BrandName AS Brand, v.ProductName AS Product, v.ProdVersionName AS Version, v.TimeStart AS StartTime,
    v.TimeEnd AS EndTime, v.RealCost AS Investment, v.InternetBodyName AS InternetBody, v.ColorName AS ColorCode, v.ClassCode, v.Wide AS Wide, v.Length, v.PageNumber
  FROM tmpRows v;
  CALL ReportPage(p_sortColumn, 1, 0, 'TotalRecords');
END //
DELIMITER ;

DROP PROCEDURE IF EXISTS GetReport_Internet_Count;
DELIMITER //
CREATE PROCEDURE GetReport_Internet_Count(IN p_UserID INT, IN p_Page INT, IN p_PageSize INT, IN p_sortColumn VARCHAR(4000), IN p_SDate DATETIME, IN p_EDate DATETIME, IN p_MediaTypeCode INT, IN p_MediaCodes VARCHAR(4000), IN p_SectorCode INT, IN p_SubSectorCode INT, IN p_SubSector2Code INT, IN p_CategoryCode INT, IN p_AdvertiserCode INT, IN p_BrandCode INT, IN p_ProductCode INT, IN p_ProdVersionCode INT, IN p_AgencyCode INT, IN p_SPrice INT, IN p_EPrice INT, IN p_Fa TINYINT)
BEGIN
  CALL InternetRows(p_UserID, p_SDate, p_EDate, p_MediaTypeCode, p_MediaCodes, p_SectorCode, p_SubSectorCode, p_SubSector2Code, p_CategoryCode, p_AdvertiserCode, p_BrandCode, p_ProductCode, p_ProdVersionCode, p_AgencyCode, p_SPrice, p_EPrice, p_Fa);
  SELECT v.MediaTypeCode AS MediaType, v.MediaTypeName, COUNT(*) AS CountRecord, SUM(IFNULL(v.RealCost, 0)) AS Investment,
    FORMAT(SUM(IFNULL(v.RealCost, 0)), 2) AS InvestmentGrid
  FROM tmpRows v GROUP BY v.MediaTypeCode, v.MediaTypeName ORDER BY v.MediaTypeCode;
END //
DELIMITER ;

-- Fills tmpRows with the vOutDoorLog rows (with their price) that the OutDoor report's filters choose;
-- the paged report, its export and its count read them.
DROP PROCEDURE IF EXISTS OutDoorRows;
DELIMITER //
CREATE PROCEDURE OutDoorRows(IN p_UserID INT, IN p_SDate DATETIME, IN p_EDate DATETIME, IN p_MediaTypeCode INT, IN p_MediaCodes VARCHAR(4000), IN p_SectorCode INT, IN p_SubSectorCode INT, IN p_CategoryCode INT, IN p_AdvertiserCode INT, IN p_BrandCode INT, IN p_ProductCode INT, IN p_ProdVersionCode INT, IN p_AgencyCode INT, IN p_SPrice INT, IN p_EPrice INT, IN p_Size INT, IN p_Quality VARCHAR(4000), IN p_TypeOfAds INT, IN p_Fa TINYINT)
BEGIN
  DROP TEMPORARY TABLE IF EXISTS tmpRows;
  CREATE TEMPORARY TABLE tmpRows AS
  SELECT v.*, IFNULL(pv.PricePerSecond, 0) * IFNULL(NULLIF(pv.Duration, 0), 1) AS Price, pv.OutDoorFile, pv.OutDoorFile AS NewOutDoorFile, CONCAT(v.PhotoCode, '.jpg') AS StreetGraph
  FROM vOutDoorLog v LEFT JOIN ProdVersion pv ON pv.ProdVersionID = v.ProdVersionID
  WHERE v.RFDate >= p_SDate AND v.RFDate < p_EDate
    AND (p_MediaTypeCode = 0 OR v.MediaTypeCode = p_MediaTypeCode)
    AND (IFNULL(p_MediaCodes, '') = '' OR FIND_IN_SET(v.MediaCode, REPLACE(p_MediaCodes, ' ', '')) > 0)
    AND (IFNULL(p_SectorCode, 0) = 0 OR v.SectorID = p_SectorCode)
    AND (IFNULL(p_SubSectorCode, 0) = 0 OR v.SubSectorID = p_SubSectorCode)
    AND (IFNULL(p_CategoryCode, 0) = 0 OR v.CategoryID = p_CategoryCode)
    AND (IFNULL(p_AdvertiserCode, 0) = 0 OR v.AdvertiserID = p_AdvertiserCode)
    AND (IFNULL(p_BrandCode, 0) = 0 OR v.BrandID = p_BrandCode)
    AND (IFNULL(p_ProductCode, 0) = 0 OR v.ProductID = p_ProductCode)
    AND (IFNULL(p_ProdVersionCode, 0) = 0 OR v.ProdVersionID = p_ProdVersionCode)
    AND (IFNULL(p_AgencyCode, 0) = 0 OR v.AgencyID = p_AgencyCode)
    AND (IFNULL(p_Size, 0) = 0 OR v.Size = p_Size)
    AND (IFNULL(p_TypeOfAds, 0) = 0 OR v.TypeOfAds = p_TypeOfAds)
    AND (IFNULL(p_Quality, '') = '' OR v.Quality = p_Quality)
    AND (p_SPrice = 0 OR v.RealCost >= p_SPrice) AND (p_EPrice = 0 OR v.RealCost <= p_EPrice)
    AND (p_Fa = 0 OR v.RFDate = (SELECT MIN(f.RFDate) FROM OutdoorLog f WHERE f.ProdVersionID = v.ProdVersionID))
    AND UserCategoryAllowed(p_UserID, v.CategoryID);
END //
DELIMITER ;

DROP PROCEDURE IF EXISTS GetReport_OutDoor_Paged;
DELIMITER //
CREATE PROCEDURE GetReport_OutDoor_Paged(IN p_UserID INT, IN p_Page INT, IN p_PageSize INT, IN p_sortColumn VARCHAR(4000), IN p_SDate DATETIME, IN p_EDate DATETIME, IN p_MediaTypeCode INT, IN p_MediaCodes VARCHAR(4000), IN p_SectorCode INT, IN p_SubSectorCode INT, IN p_CategoryCode INT, IN p_AdvertiserCode INT, IN p_BrandCode INT, IN p_ProductCode INT, IN p_ProdVersionCode INT, IN p_AgencyCode INT, IN p_SPrice INT, IN p_EPrice INT, IN p_Size INT, IN p_Quality VARCHAR(4000), IN p_TypeOfAds INT, IN p_Fa TINYINT)
BEGIN
  CALL OutDoorRows(p_UserID, p_SDate, p_EDate, p_MediaTypeCode, p_MediaCodes, p_SectorCode, p_SubSectorCode, p_CategoryCode, p_AdvertiserCode, p_BrandCode, p_ProductCode, p_ProdVersionCode, p_AgencyCode, p_SPrice, p_EPrice, p_Size, p_Quality, p_TypeOfAds, p_Fa);
  DROP TEMPORARY TABLE IF EXISTS tmpReport;
  CREATE TEMPORARY TABLE tmpReport AS SELECT * FROM tmpRows;
  CALL ReportPage(p_sortColumn, p_Page, p_PageSize, 'TotalRecords');
END //
DELIMITER ;

DROP PROCEDURE IF EXISTS GetReport_OutDoor_PagedExport;
DELIMITER //
CREATE PROCEDURE GetReport_OutDoor_PagedExport(IN p_UserID INT, IN p_Page INT, IN p_PageSize INT, IN p_sortColumn VARCHAR(4000), IN p_SDate DATETIME, IN p_EDate DATETIME, IN p_MediaTypeCode INT, IN p_MediaCodes VARCHAR(4000), IN p_SectorCode INT, IN p_SubSectorCode INT, IN p_CategoryCode INT, IN p_AdvertiserCode INT, IN p_BrandCode INT, IN p_ProductCode INT, IN p_ProdVersionCode INT, IN p_AgencyCode INT, IN p_SPrice INT, IN p_EPrice INT, IN p_Size INT, IN p_Quality VARCHAR(4000), IN p_TypeOfAds INT, IN p_Fa TINYINT)
BEGIN
  CALL OutDoorRows(p_UserID, p_SDate, p_EDate, p_MediaTypeCode, p_MediaCodes, p_SectorCode, p_SubSectorCode, p_CategoryCode, p_AdvertiserCode, p_BrandCode, p_ProductCode, p_ProdVersionCode, p_AgencyCode, p_SPrice, p_EPrice, p_Size, p_Quality, p_TypeOfAds, p_Fa);
  DROP TEMPORARY TABLE IF EXISTS tmpReport;
  CREATE TEMPORARY TABLE tmpReport AS
  SELECT *
  FROM tmpRows v;
  CALL ReportPage(p_sortColumn, 1, 0, 'TotalRecords');
END //
DELIMITER ;

DROP PROCEDURE IF EXISTS GetReport_OutDoor_Count;
DELIMITER //
CREATE PROCEDURE GetReport_OutDoor_Count(IN p_UserID INT, IN p_Page INT, IN p_PageSize INT, IN p_sortColumn VARCHAR(4000), IN p_SDate DATETIME, IN p_EDate DATETIME, IN p_MediaTypeCode INT, IN p_MediaCodes VARCHAR(4000), IN p_SectorCode INT, IN p_SubSectorCode INT, IN p_CategoryCode INT, IN p_AdvertiserCode INT, IN p_BrandCode INT, IN p_ProductCode INT, IN p_ProdVersionCode INT, IN p_AgencyCode INT, IN p_SPrice INT, IN p_EPrice INT, IN p_Size INT, IN p_Quality VARCHAR(4000), IN p_TypeOfAds INT, IN p_Fa TINYINT)
BEGIN
  CALL OutDoorRows(p_UserID, p_SDate, p_EDate, p_MediaTypeCode, p_MediaCodes, p_SectorCode, p_SubSectorCode, p_CategoryCode, p_AdvertiserCode, p_BrandCode, p_ProductCode, p_ProdVersionCode, p_AgencyCode, p_SPrice, p_EPrice, p_Size, p_Quality, p_TypeOfAds, p_Fa);
  SELECT v.MediaTypeCode AS MediaType, v.MediaTypeName, COUNT(*) AS CountRecord, SUM(IFNULL(v.RealCost, 0)) AS Investment,
    FORMAT(SUM(IFNULL(v.RealCost, 0)), 2) AS InvestmentGrid
  FROM tmpRows v GROUP BY v.MediaTypeCode, v.MediaTypeName ORDER BY v.MediaTypeCode;
END //
DELIMITER ;

DROP PROCEDURE IF EXISTS GetReport_OutDoor_Map;
DELIMITER //
CREATE PROCEDURE GetReport_OutDoor_Map(IN p_UserID INT, IN p_SDate DATETIME, IN p_EDate DATETIME, IN p_MediaTypeCode INT, IN p_MediaCodes VARCHAR(4000), IN p_SectorCode INT, IN p_SubSectorCode INT, IN p_CategoryCode INT, IN p_AdvertiserCode INT, IN p_BrandCode INT, IN p_ProductCode INT, IN p_ProdVersionCode INT, IN p_AgencyCode INT, IN p_SPrice INT, IN p_EPrice INT, IN p_Size INT, IN p_Quality VARCHAR(4000), IN p_TypeOfAds INT, IN p_Fa TINYINT)
BEGIN
  CALL OutDoorRows(p_UserID, p_SDate, p_EDate + INTERVAL 1 DAY, p_MediaTypeCode, p_MediaCodes, p_SectorCode, p_SubSectorCode, p_CategoryCode, p_AdvertiserCode, p_BrandCode, p_ProductCode, p_ProdVersionCode, p_AgencyCode, p_SPrice, p_EPrice, p_Size, p_Quality, p_TypeOfAds, p_Fa);
  SELECT * FROM tmpRows ORDER BY RFDate;
END //
DELIMITER ;

DROP PROCEDURE IF EXISTS GetReport_News_Paged;
DELIMITER //
CREATE PROCEDURE GetReport_News_Paged(IN p_UserID INT, IN p_Page INT, IN p_PageSize INT, IN p_sortColumn VARCHAR(4000), IN p_SDate DATETIME, IN p_EDate DATETIME, IN p_MediaTypeCode INT, IN p_MediaCodes VARCHAR(4000), IN p_NewsMediaType VARCHAR(4000), IN p_NewsTypeCode INT, IN p_SectionCode INT, IN p_SectorCode INT, IN p_SubSectorCode INT, IN p_CategoryCode INT, IN p_AdvertiserCode INT, IN p_ProductCode INT, IN p_SPrice INT, IN p_EPrice INT, IN p_Fa TINYINT)
BEGIN
  DROP TEMPORARY TABLE IF EXISTS tmpReport;
  CREATE TEMPORARY TABLE tmpReport AS
  SELECT v.*, v.RealCost AS Price
  FROM vNewsLog v
  WHERE v.RFDate >= p_SDate AND v.RFDate < p_EDate
    AND (p_MediaTypeCode = 0 OR v.MediaTypeCode = p_MediaTypeCode)
    AND (IFNULL(p_MediaCodes, '') = '' OR FIND_IN_SET(v.MediaCode, REPLACE(p_MediaCodes, ' ', '')) > 0)
    AND (IFNULL(p_NewsMediaType, '') = '' OR v.NewsMediaType = p_NewsMediaType)
    AND (IFNULL(p_NewsTypeCode, 0) = 0 OR v.NewsTypeCode = p_NewsTypeCode)
    AND (IFNULL(p_SectionCode, 0) = 0 OR v.SectionCode = p_SectionCode)
    AND (IFNULL(p_SectorCode, 0) = 0 OR v.SectorID = p_SectorCode)
    AND (IFNULL(p_SubSectorCode, 0) = 0 OR v.SubSectorID = p_SubSectorCode)
    AND (IFNULL(p_CategoryCode, 0) = 0 OR v.CategoryID = p_CategoryCode)
    AND (IFNULL(p_ProductCode, 0) = 0 OR v.ProductID = p_ProductCode)
    AND (IFNULL(p_AdvertiserCode, 0) = 0 OR EXISTS (SELECT 1 FROM Product p JOIN Brand br ON br.BrandID = p.BrandID JOIN CommercialLog c ON c.BrandID = br.BrandID WHERE p.ProductID = v.ProductID AND c.AdvertiserID = p_AdvertiserCode))
    AND (p_SPrice = 0 OR v.RealCost >= p_SPrice) AND (p_EPrice = 0 OR v.RealCost <= p_EPrice)
    AND (p_Fa = 0 OR v.RFDate = (SELECT MIN(f.RFDate) FROM NewsLog f WHERE f.ProductID = v.ProductID))
    AND UserCategoryAllowed(p_UserID, v.CategoryID);
  CALL ReportPage(p_sortColumn, p_Page, p_PageSize, 'TotalRecords');
END //
DELIMITER ;

DROP PROCEDURE IF EXISTS GetReport_News_PDF;
DELIMITER //
CREATE PROCEDURE GetReport_News_PDF(IN p_UserID INT, IN p_SDate DATETIME, IN p_EDate DATETIME, IN p_MediaTypeCode INT, IN p_MediaCodes VARCHAR(4000), IN p_NewsMediaType VARCHAR(4000), IN p_NewsTypeCode INT, IN p_SectionCode INT, IN p_SectorCode INT, IN p_SubSectorCode INT, IN p_CategoryCode INT, IN p_AdvertiserCode INT, IN p_ProductCode INT, IN p_SPrice INT, IN p_EPrice INT, IN p_Fa TINYINT)
BEGIN
  SELECT v.*, v.RealCost AS Price
  FROM vNewsLog v
  WHERE v.RFDate >= p_SDate AND v.RFDate < p_EDate + INTERVAL 1 DAY
    AND (p_MediaTypeCode = 0 OR v.MediaTypeCode = p_MediaTypeCode)
    AND (IFNULL(p_MediaCodes, '') = '' OR FIND_IN_SET(v.MediaCode, REPLACE(p_MediaCodes, ' ', '')) > 0)
    AND (IFNULL(p_NewsMediaType, '') = '' OR v.NewsMediaType = p_NewsMediaType)
    AND (IFNULL(p_NewsTypeCode, 0) = 0 OR v.NewsTypeCode = p_NewsTypeCode)
    AND (IFNULL(p_SectionCode, 0) = 0 OR v.SectionCode = p_SectionCode)
    AND (IFNULL(p_SectorCode, 0) = 0 OR v.SectorID = p_SectorCode)
    AND (IFNULL(p_SubSectorCode, 0) = 0 OR v.SubSectorID = p_SubSectorCode)
    AND (IFNULL(p_CategoryCode, 0) = 0 OR v.CategoryID = p_CategoryCode)
    AND (IFNULL(p_ProductCode, 0) = 0 OR v.ProductID = p_ProductCode)
    AND (IFNULL(p_AdvertiserCode, 0) = 0 OR EXISTS (SELECT 1 FROM Product p JOIN Brand br ON br.BrandID = p.BrandID JOIN CommercialLog c ON c.BrandID = br.BrandID WHERE p.ProductID = v.ProductID AND c.AdvertiserID = p_AdvertiserCode))
    AND (p_SPrice = 0 OR v.RealCost >= p_SPrice) AND (p_EPrice = 0 OR v.RealCost <= p_EPrice)
    AND (p_Fa = 0 OR v.RFDate = (SELECT MIN(f.RFDate) FROM NewsLog f WHERE f.ProductID = v.ProductID))
    AND UserCategoryAllowed(p_UserID, v.CategoryID)
  ORDER BY v.RFDate, v.NewsLogID;
END //
DELIMITER ;

DROP PROCEDURE IF EXISTS GetReport_Planning_Paged;
DELIMITER //
CREATE PROCEDURE GetReport_Planning_Paged(IN p_UserID INT, IN p_Page INT, IN p_PageSize INT, IN p_sortColumn VARCHAR(4000), IN p_SDate DATETIME, IN p_EDate DATETIME, IN p_MediaTypeCode INT, IN p_MediaCodes VARCHAR(4000))
BEGIN
  DROP TEMPORARY TABLE IF EXISTS tmpReport;
  CREATE TEMPORARY TABLE tmpReport AS
  SELECT v.*, m.MediaName, m.MediaTypeCode
  FROM PlanningLog v LEFT JOIN Medium m ON m.MediaCode = v.MediaCode
  WHERE (p_MediaTypeCode = 0 OR m.MediaTypeCode = p_MediaTypeCode)
    AND (IFNULL(p_MediaCodes, '') = '' OR FIND_IN_SET(v.MediaCode, REPLACE(p_MediaCodes, ' ', '')) > 0);
  CALL ReportPage(p_sortColumn, p_Page, p_PageSize, 'TotalRecords');
END //
DELIMITER ;

DROP PROCEDURE IF EXISTS GetReport_Planning_PagedExport;
DELIMITER //
CREATE PROCEDURE GetReport_Planning_PagedExport(IN p_UserID INT, IN p_Page INT, IN p_PageSize INT, IN p_sortColumn VARCHAR(4000), IN p_SDate DATETIME, IN p_EDate DATETIME, IN p_MediaTypeCode INT, IN p_MediaCodes VARCHAR(4000))
BEGIN
  DROP TEMPORARY TABLE IF EXISTS tmpReport;
  CREATE TEMPORARY TABLE tmpReport AS
  SELECT v.*, m.MediaName, m.MediaTypeCode
  FROM PlanningLog v LEFT JOIN Medium m ON m.MediaCode = v.MediaCode
  WHERE (p_MediaTypeCode = 0 OR m.MediaTypeCode = p_MediaTypeCode)
    AND (IFNULL(p_MediaCodes, '') = '' OR FIND_IN_SET(v.MediaCode, REPLACE(p_MediaCodes, ' ', '')) > 0);
  CALL ReportPage(p_sortColumn, 1, 0, 'TotalRecords');
END //
DELIMITER ;

DROP PROCEDURE IF EXISTS GetReport_All_Paged;
DELIMITER //
CREATE PROCEDURE GetReport_All_Paged(IN p_UserID INT, IN p_Page INT, IN p_PageSize INT, IN p_sortColumn VARCHAR(4000), IN p_SDate DATETIME, IN p_EDate DATETIME, IN p_SearchFromTV TINYINT, IN p_SearchFromRD TINYINT, IN p_SearchFromCB TINYINT, IN p_SearchFromPR TINYINT, IN p_SearchFromOD TINYINT, IN p_MediaCodes VARCHAR(4000), IN p_SectorName VARCHAR(4000), IN p_SubSectorName VARCHAR(4000), IN p_CategoryName VARCHAR(4000), IN p_AdvertiserName VARCHAR(4000), IN p_BrandName VARCHAR(4000), IN p_ProductName VARCHAR(4000), IN p_AgencyName VARCHAR(4000), IN p_SPrice INT, IN p_EPrice INT, IN p_Fa TINYINT, IN p_MediaTypeCode INT, IN p_SearchFromIN TINYINT)
BEGIN
  CALL AllMediaRows(p_SDate, p_EDate);
  DROP TEMPORARY TABLE IF EXISTS tmpReport;
  CREATE TEMPORARY TABLE tmpReport AS
  SELECT v.* FROM tmpAllMedia v
  WHERE (p_SearchFromTV = 1 AND v.MediaType = 'TV' OR p_SearchFromRD = 1 AND v.MediaType = 'RD' OR p_SearchFromCB = 1 AND v.MediaType = 'CB'
      OR p_SearchFromPR = 1 AND v.MediaType = 'PR' OR p_SearchFromOD = 1 AND v.MediaType = 'OD' OR p_SearchFromIN = 1 AND v.MediaType = 'IN')
    AND (IFNULL(p_MediaCodes, '') = '' OR FIND_IN_SET(v.MediaCode, REPLACE(p_MediaCodes, ' ', '')) > 0)
    AND (IFNULL(p_SectorName, '') = '' OR v.SectorName = p_SectorName)
    AND (IFNULL(p_SubSectorName, '') = '' OR v.SubSectorName = p_SubSectorName)
    AND (IFNULL(p_CategoryName, '') = '' OR v.CategoryName = p_CategoryName)
    AND (IFNULL(p_AdvertiserName, '') = '' OR v.AdvertiserName = p_AdvertiserName)
    AND (IFNULL(p_BrandName, '') = '' OR v.BrandName = p_BrandName)
    AND (IFNULL(p_ProductName, '') = '' OR v.ProductName = p_ProductName)
    AND (IFNULL(p_AgencyName, '') = '' OR v.AgencyName = p_AgencyName)
    AND (p_SPrice = 0 OR v.RealCost >= p_SPrice) AND (p_EPrice = 0 OR v.RealCost <= p_EPrice)
    AND (p_Fa = 0 OR v.FirstAppearance = 1)
    AND UserCategoryAllowed(p_UserID, v.CategoryID)
    AND (IFNULL(p_MediaTypeCode, 0) IN (0, 999) OR v.MediaTypeCode = p_MediaTypeCode);
  CALL ReportPage(p_sortColumn, p_Page, p_PageSize, 'TotalRecords');
END //
DELIMITER ;

DROP PROCEDURE IF EXISTS GetReport_All_PagedExport;
DELIMITER //
CREATE PROCEDURE GetReport_All_PagedExport(IN p_UserID INT, IN p_Page INT, IN p_PageSize INT, IN p_sortColumn VARCHAR(4000), IN p_SDate DATETIME, IN p_EDate DATETIME, IN p_SearchFromTV TINYINT, IN p_SearchFromRD TINYINT, IN p_SearchFromCB TINYINT, IN p_SearchFromPR TINYINT, IN p_SearchFromOD TINYINT, IN p_MediaCodes VARCHAR(4000), IN p_SectorName VARCHAR(4000), IN p_SubSectorName VARCHAR(4000), IN p_CategoryName VARCHAR(4000), IN p_AdvertiserName VARCHAR(4000), IN p_BrandName VARCHAR(4000), IN p_ProductName VARCHAR(4000), IN p_AgencyName VARCHAR(4000), IN p_SPrice INT, IN p_EPrice INT, IN p_Fa TINYINT, IN p_MediaTypeCode INT, IN p_SearchFromIN TINYINT)
BEGIN
  CALL AllMediaRows(p_SDate, p_EDate);
  DROP TEMPORARY TABLE IF EXISTS tmpReport;
  CREATE TEMPORARY TABLE tmpReport AS
  SELECT v.* FROM tmpAllMedia v
  WHERE (p_SearchFromTV = 1 AND v.MediaType = 'TV' OR p_SearchFromRD = 1 AND v.MediaType = 'RD' OR p_SearchFromCB = 1 AND v.MediaType = 'CB'
      OR p_SearchFromPR = 1 AND v.MediaType = 'PR' OR p_SearchFromOD = 1 AND v.MediaType = 'OD' OR p_SearchFromIN = 1 AND v.MediaType = 'IN')
    AND (IFNULL(p_MediaCodes, '') = '' OR FIND_IN_SET(v.MediaCode, REPLACE(p_MediaCodes, ' ', '')) > 0)
    AND (IFNULL(p_SectorName, '') = '' OR v.SectorName = p_SectorName)
    AND (IFNULL(p_SubSectorName, '') = '' OR v.SubSectorName = p_SubSectorName)
    AND (IFNULL(p_CategoryName, '') = '' OR v.CategoryName = p_CategoryName)
    AND (IFNULL(p_AdvertiserName, '') = '' OR v.AdvertiserName = p_AdvertiserName)
    AND (IFNULL(p_BrandName, '') = '' OR v.BrandName = p_BrandName)
    AND (IFNULL(p_ProductName, '') = '' OR v.ProductName = p_ProductName)
    AND (IFNULL(p_AgencyName, '') = '' OR v.AgencyName = p_AgencyName)
    AND (p_SPrice = 0 OR v.RealCost >= p_SPrice) AND (p_EPrice = 0 OR v.RealCost <= p_EPrice)
    AND (p_Fa = 0 OR v.FirstAppearance = 1)
    AND UserCategoryAllowed(p_UserID, v.CategoryID)
    AND (IFNULL(p_MediaTypeCode, 0) IN (0, 999) OR v.MediaTypeCode = p_MediaTypeCode);
  CALL ReportPage(p_sortColumn, 1, 0, 'TotalRecords');
END //
DELIMITER ;

DROP PROCEDURE IF EXISTS GetReport_All_Count;
DELIMITER //
CREATE PROCEDURE GetReport_All_Count(IN p_UserID INT, IN p_Page INT, IN p_PageSize INT, IN p_sortColumn VARCHAR(4000), IN p_SDate DATETIME, IN p_EDate DATETIME, IN p_SearchFromTV TINYINT, IN p_SearchFromRD TINYINT, IN p_SearchFromCB TINYINT, IN p_SearchFromPR TINYINT, IN p_SearchFromOD TINYINT, IN p_MediaCodes VARCHAR(4000), IN p_SectorName VARCHAR(4000), IN p_SubSectorName VARCHAR(4000), IN p_CategoryName VARCHAR(4000), IN p_AdvertiserName VARCHAR(4000), IN p_BrandName VARCHAR(4000), IN p_ProductName VARCHAR(4000), IN p_AgencyName VARCHAR(4000), IN p_SPrice INT, IN p_EPrice INT, IN p_Fa TINYINT, IN p_SearchFromIN TINYINT)
BEGIN
  CALL AllMediaRows(p_SDate, p_EDate);
  SELECT v.MediaTypeCode AS MediaType, v.MediaTypeName, COUNT(*) AS CountRecord, SUM(IFNULL(v.RealCost, 0)) AS Investment,
    FORMAT(SUM(IFNULL(v.RealCost, 0)), 2) AS InvestmentGrid
  FROM tmpAllMedia v
  WHERE (p_SearchFromTV = 1 AND v.MediaType = 'TV' OR p_SearchFromRD = 1 AND v.MediaType = 'RD' OR p_SearchFromCB = 1 AND v.MediaType = 'CB'
      OR p_SearchFromPR = 1 AND v.MediaType = 'PR' OR p_SearchFromOD = 1 AND v.MediaType = 'OD' OR p_SearchFromIN = 1 AND v.MediaType = 'IN')
    AND (IFNULL(p_MediaCodes, '') = '' OR FIND_IN_SET(v.MediaCode, REPLACE(p_MediaCodes, ' ', '')) > 0)
    AND (IFNULL(p_SectorName, '') = '' OR v.SectorName = p_SectorName)
    AND (IFNULL(p_SubSectorName, '') = '' OR v.SubSectorName = p_SubSectorName)
    AND (IFNULL(p_CategoryName, '') = '' OR v.CategoryName = p_CategoryName)
    AND (IFNULL(p_AdvertiserName, '') = '' OR v.AdvertiserName = p_AdvertiserName)
    AND (IFNULL(p_BrandName, '') = '' OR v.BrandName = p_BrandName)
    AND (IFNULL(p_ProductName, '') = '' OR v.ProductName = p_ProductName)
    AND (IFNULL(p_AgencyName, '') = '' OR v.AgencyName = p_AgencyName)
    AND (p_SPrice = 0 OR v.RealCost >= p_SPrice) AND (p_EPrice = 0 OR v.RealCost <= p_EPrice)
    AND (p_Fa = 0 OR v.FirstAppearance = 1)
    AND UserCategoryAllowed(p_UserID, v.CategoryID)
  GROUP BY v.MediaTypeCode, v.MediaTypeName ORDER BY v.MediaTypeCode;
END //
DELIMITER ;

DROP PROCEDURE IF EXISTS GetReport_Competition;
DELIMITER //
CREATE PROCEDURE GetReport_Competition(IN p_UserID INT, IN p_Page INT, IN p_PageSize INT, IN p_sortColumn VARCHAR(4000), IN p_SDate DATETIME, IN p_EDate DATETIME, IN p_SearchFromTV TINYINT, IN p_SearchFromRD TINYINT, IN p_SearchFromCB TINYINT, IN p_SearchFromPR TINYINT, IN p_SearchFromOD TINYINT, IN p_MediaCodes VARCHAR(4000), IN p_SectorName VARCHAR(4000), IN p_SubSectorName VARCHAR(4000), IN p_CategoryName VARCHAR(4000), IN p_BrandName VARCHAR(4000), IN p_MediaTypeCode INT, IN p_SearchFromIN TINYINT, IN p_BrandNames VARCHAR(4000))
BEGIN
  CALL AllMediaRows(p_SDate, p_EDate);
  DROP TEMPORARY TABLE IF EXISTS tmpReport;
  CREATE TEMPORARY TABLE tmpReport AS
  SELECT ROW_NUMBER() OVER (ORDER BY v.BrandName, v.MediaTypeName) AS RowNum, v.BrandName, v.MediaTypeName, SUM(IFNULL(v.RealCost, 0)) AS Investment
  FROM tmpAllMedia v
  WHERE (p_SearchFromTV = 1 AND v.MediaType = 'TV' OR p_SearchFromRD = 1 AND v.MediaType = 'RD' OR p_SearchFromCB = 1 AND v.MediaType = 'CB'
      OR p_SearchFromPR = 1 AND v.MediaType = 'PR' OR p_SearchFromOD = 1 AND v.MediaType = 'OD' OR p_SearchFromIN = 1 AND v.MediaType = 'IN')
    AND (IFNULL(p_MediaCodes, '') = '' OR FIND_IN_SET(v.MediaCode, REPLACE(p_MediaCodes, ' ', '')) > 0)
    AND (IFNULL(p_MediaTypeCode, 0) = 0 OR v.MediaTypeCode = p_MediaTypeCode)
    AND (IFNULL(p_SectorName, '') = '' OR v.SectorName = p_SectorName)
    AND (IFNULL(p_SubSectorName, '') = '' OR v.SubSectorName = p_SubSectorName)
    AND (IFNULL(p_CategoryName, '') = '' OR v.CategoryName = p_CategoryName)
    AND (IFNULL(p_BrandNames, '') = '' OR FIND_IN_SET(v.BrandName, p_BrandNames) > 0 OR v.BrandName = p_BrandName)
    AND UserCategoryAllowed(p_UserID, v.CategoryID)
  GROUP BY v.BrandName, v.MediaTypeName;
  CALL ReportPage(p_sortColumn, p_Page, p_PageSize, 'TotalRecords');
END //
DELIMITER ;

DROP PROCEDURE IF EXISTS GetReport_CompetitionGraph;
DELIMITER //
CREATE PROCEDURE GetReport_CompetitionGraph(IN p_UserID INT, IN p_Page INT, IN p_PageSize INT, IN p_sortColumn VARCHAR(4000), IN p_SDate DATETIME, IN p_EDate DATETIME, IN p_SearchFromTV TINYINT, IN p_SearchFromRD TINYINT, IN p_SearchFromCB TINYINT, IN p_SearchFromPR TINYINT, IN p_SearchFromOD TINYINT, IN p_MediaCodes VARCHAR(4000), IN p_SectorName VARCHAR(4000), IN p_SubSectorName VARCHAR(4000), IN p_CategoryName VARCHAR(4000), IN p_BrandName VARCHAR(4000), IN p_MediaTypeCode INT, IN p_SearchFromIN TINYINT, IN p_BrandNames VARCHAR(4000))
BEGIN
  CALL AllMediaRows(p_SDate, p_EDate);
  DROP TEMPORARY TABLE IF EXISTS tmpReport;
  CREATE TEMPORARY TABLE tmpReport AS
  -- One row per brand, one investment column per media type (the chart's series and the Excel sheet).
  SELECT v.BrandName AS BrandNames, SUM(CASE WHEN v.MediaType = 'TV' THEN IFNULL(v.RealCost, 0) ELSE 0 END) AS TelevisionInvestment,
    SUM(CASE WHEN v.MediaType = 'RD' THEN IFNULL(v.RealCost, 0) ELSE 0 END) AS RadioInvestment, SUM(CASE WHEN v.MediaType = 'CB' THEN IFNULL(v.RealCost, 0) ELSE 0 END) AS CableInvestment,
    SUM(CASE WHEN v.MediaType = 'PR' THEN IFNULL(v.RealCost, 0) ELSE 0 END) AS PressInvestment, SUM(CASE WHEN v.MediaType = 'OD' THEN IFNULL(v.RealCost, 0) ELSE 0 END) AS OutdoorInvestment,
    SUM(CASE WHEN v.MediaType = 'IN' THEN IFNULL(v.RealCost, 0) ELSE 0 END) AS InternetInvestment
  FROM tmpAllMedia v
  WHERE (p_SearchFromTV = 1 AND v.MediaType = 'TV' OR p_SearchFromRD = 1 AND v.MediaType = 'RD' OR p_SearchFromCB = 1 AND v.MediaType = 'CB'
      OR p_SearchFromPR = 1 AND v.MediaType = 'PR' OR p_SearchFromOD = 1 AND v.MediaType = 'OD' OR p_SearchFromIN = 1 AND v.MediaType = 'IN')
    AND (IFNULL(p_MediaCodes, '') = '' OR FIND_IN_SET(v.MediaCode, REPLACE(p_MediaCodes, ' ', '')) > 0)
    AND (IFNULL(p_MediaTypeCode, 0) = 0 OR v.MediaTypeCode = p_MediaTypeCode)
    AND (IFNULL(p_SectorName, '') = '' OR v.SectorName = p_SectorName)
    AND (IFNULL(p_SubSectorName, '') = '' OR v.SubSectorName = p_SubSectorName)
    AND (IFNULL(p_CategoryName, '') = '' OR v.CategoryName = p_CategoryName)
    AND (IFNULL(p_BrandNames, '') = '' OR FIND_IN_SET(v.BrandName, p_BrandNames) > 0 OR v.BrandName = p_BrandName)
    AND UserCategoryAllowed(p_UserID, v.CategoryID)
  GROUP BY v.BrandName;
  CALL ReportPage(p_sortColumn, 1, 0, 'TotalRecords');
END //
DELIMITER ;

DROP PROCEDURE IF EXISTS GetReport_CompetitionCount;
DELIMITER //
CREATE PROCEDURE GetReport_CompetitionCount(IN p_UserID INT, IN p_Page INT, IN p_PageSize INT, IN p_sortColumn VARCHAR(4000), IN p_SDate DATETIME, IN p_EDate DATETIME, IN p_SearchFromTV TINYINT, IN p_SearchFromRD TINYINT, IN p_SearchFromCB TINYINT, IN p_SearchFromPR TINYINT, IN p_SearchFromOD TINYINT, IN p_MediaCodes VARCHAR(4000), IN p_SectorName VARCHAR(4000), IN p_SubSectorName VARCHAR(4000), IN p_CategoryName VARCHAR(4000), IN p_BrandName VARCHAR(4000), IN p_MediaTypeCode INT, IN p_SearchFromIN TINYINT, IN p_BrandNames VARCHAR(4000))
BEGIN
  CALL AllMediaRows(p_SDate, p_EDate);
  DROP TEMPORARY TABLE IF EXISTS tmpReport;
  CREATE TEMPORARY TABLE tmpReport AS
  SELECT ROW_NUMBER() OVER (ORDER BY v.BrandName, v.MediaTypeName) AS RowNum, v.BrandName, v.MediaTypeName, COUNT(*) AS Insertions
  FROM tmpAllMedia v
  WHERE (p_SearchFromTV = 1 AND v.MediaType = 'TV' OR p_SearchFromRD = 1 AND v.MediaType = 'RD' OR p_SearchFromCB = 1 AND v.MediaType = 'CB'
      OR p_SearchFromPR = 1 AND v.MediaType = 'PR' OR p_SearchFromOD = 1 AND v.MediaType = 'OD' OR p_SearchFromIN = 1 AND v.MediaType = 'IN')
    AND (IFNULL(p_MediaCodes, '') = '' OR FIND_IN_SET(v.MediaCode, REPLACE(p_MediaCodes, ' ', '')) > 0)
    AND (IFNULL(p_MediaTypeCode, 0) = 0 OR v.MediaTypeCode = p_MediaTypeCode)
    AND (IFNULL(p_SectorName, '') = '' OR v.SectorName = p_SectorName)
    AND (IFNULL(p_SubSectorName, '') = '' OR v.SubSectorName = p_SubSectorName)
    AND (IFNULL(p_CategoryName, '') = '' OR v.CategoryName = p_CategoryName)
    AND (IFNULL(p_BrandNames, '') = '' OR FIND_IN_SET(v.BrandName, p_BrandNames) > 0 OR v.BrandName = p_BrandName)
    AND UserCategoryAllowed(p_UserID, v.CategoryID)
  GROUP BY v.BrandName, v.MediaTypeName;
  CALL ReportPage(p_sortColumn, p_Page, p_PageSize, 'TotalRecords');
END //
DELIMITER ;

DROP PROCEDURE IF EXISTS GetReport_CompetitionCountGraph;
DELIMITER //
CREATE PROCEDURE GetReport_CompetitionCountGraph(IN p_UserID INT, IN p_Page INT, IN p_PageSize INT, IN p_sortColumn VARCHAR(4000), IN p_SDate DATETIME, IN p_EDate DATETIME, IN p_SearchFromTV TINYINT, IN p_SearchFromRD TINYINT, IN p_SearchFromCB TINYINT, IN p_SearchFromPR TINYINT, IN p_SearchFromOD TINYINT, IN p_MediaCodes VARCHAR(4000), IN p_SectorName VARCHAR(4000), IN p_SubSectorName VARCHAR(4000), IN p_CategoryName VARCHAR(4000), IN p_BrandName VARCHAR(4000), IN p_MediaTypeCode INT, IN p_SearchFromIN TINYINT, IN p_BrandNames VARCHAR(4000))
BEGIN
  CALL AllMediaRows(p_SDate, p_EDate);
  DROP TEMPORARY TABLE IF EXISTS tmpReport;
  CREATE TEMPORARY TABLE tmpReport AS
  SELECT ROW_NUMBER() OVER (ORDER BY v.BrandName, v.MediaTypeName) AS RowNum, v.BrandName, v.MediaTypeName, COUNT(*) AS Insertions
  FROM tmpAllMedia v
  WHERE (p_SearchFromTV = 1 AND v.MediaType = 'TV' OR p_SearchFromRD = 1 AND v.MediaType = 'RD' OR p_SearchFromCB = 1 AND v.MediaType = 'CB'
      OR p_SearchFromPR = 1 AND v.MediaType = 'PR' OR p_SearchFromOD = 1 AND v.MediaType = 'OD' OR p_SearchFromIN = 1 AND v.MediaType = 'IN')
    AND (IFNULL(p_MediaCodes, '') = '' OR FIND_IN_SET(v.MediaCode, REPLACE(p_MediaCodes, ' ', '')) > 0)
    AND (IFNULL(p_MediaTypeCode, 0) = 0 OR v.MediaTypeCode = p_MediaTypeCode)
    AND (IFNULL(p_SectorName, '') = '' OR v.SectorName = p_SectorName)
    AND (IFNULL(p_SubSectorName, '') = '' OR v.SubSectorName = p_SubSectorName)
    AND (IFNULL(p_CategoryName, '') = '' OR v.CategoryName = p_CategoryName)
    AND (IFNULL(p_BrandNames, '') = '' OR FIND_IN_SET(v.BrandName, p_BrandNames) > 0 OR v.BrandName = p_BrandName)
    AND UserCategoryAllowed(p_UserID, v.CategoryID)
  GROUP BY v.BrandName, v.MediaTypeName;
  CALL ReportPage(p_sortColumn, 1, 0, 'TotalRecords');
END //
DELIMITER ;

DROP PROCEDURE IF EXISTS GetVideosAudios_Category;
DELIMITER //
CREATE PROCEDURE GetVideosAudios_Category(IN p_MediaType INT, IN p_CategoryID INT, IN p_SDate DATETIME, IN p_EDate DATETIME)
BEGIN
  CALL AllMediaRows(p_SDate, p_EDate);
  SELECT DISTINCT v.CategoryName, v.DFile, v.NewOutDoorFile, v.StreetGraph, v.CropPicture, v.FullPagePicture
  FROM tmpAllMedia v
  WHERE v.MediaTypeCode = p_MediaType AND v.CategoryID = p_CategoryID;
END //
DELIMITER ;

DROP PROCEDURE IF EXISTS GetVideosAudios_CategoryName;
DELIMITER //
CREATE PROCEDURE GetVideosAudios_CategoryName(IN p_MediaType INT, IN p_CategoryName VARCHAR(4000), IN p_SDate DATETIME, IN p_EDate DATETIME)
BEGIN
  CALL AllMediaRows(p_SDate, p_EDate);
  SELECT DISTINCT v.CategoryName, v.DFile, v.NewOutDoorFile, v.StreetGraph, v.CropPicture, v.FullPagePicture, IF(v.MediaTypeCode = 9, MONTHNAME(v.RFDate), NULL) AS InternetMonth
  FROM tmpAllMedia v
  WHERE v.MediaTypeCode = p_MediaType AND v.CategoryName = p_CategoryName;
END //
DELIMITER ;

DROP PROCEDURE IF EXISTS GetVideosAudios_Advertiser;
DELIMITER //
CREATE PROCEDURE GetVideosAudios_Advertiser(IN p_MediaType INT, IN p_AdvertiserID INT)
BEGIN
  CALL AllMediaRows('1900-01-01', '2999-12-31');
  SELECT DISTINCT v.AdvertiserName, v.DFile, v.NewOutDoorFile, v.StreetGraph, v.CropPicture, v.FullPagePicture
  FROM tmpAllMedia v
  WHERE v.MediaTypeCode = p_MediaType AND v.AdvertiserID = p_AdvertiserID;
END //
DELIMITER ;

DROP PROCEDURE IF EXISTS GetVideosAudios_AdvertiserName;
DELIMITER //
CREATE PROCEDURE GetVideosAudios_AdvertiserName(IN p_MediaType INT, IN p_AdvertiserName VARCHAR(4000))
BEGIN
  CALL AllMediaRows('1900-01-01', '2999-12-31');
  SELECT DISTINCT v.AdvertiserName, v.DFile, v.NewOutDoorFile, v.StreetGraph, v.CropPicture, v.FullPagePicture, IF(v.MediaTypeCode = 9, MONTHNAME(v.RFDate), NULL) AS InternetMonth
  FROM tmpAllMedia v
  WHERE v.MediaTypeCode = p_MediaType AND v.AdvertiserName = p_AdvertiserName;
END //
DELIMITER ;

DROP PROCEDURE IF EXISTS GetVideosAudios_Product;
DELIMITER //
CREATE PROCEDURE GetVideosAudios_Product(IN p_MediaType INT, IN p_ProductID INT)
BEGIN
  CALL AllMediaRows('1900-01-01', '2999-12-31');
  SELECT DISTINCT v.BrandName, v.DFile, v.NewOutDoorFile, v.StreetGraph, v.CropPicture, v.FullPagePicture
  FROM tmpAllMedia v
  WHERE v.MediaTypeCode = p_MediaType AND v.BrandID = p_ProductID;
END //
DELIMITER ;

DROP PROCEDURE IF EXISTS GetVideosAudios_ProductName;
DELIMITER //
CREATE PROCEDURE GetVideosAudios_ProductName(IN p_MediaType INT, IN p_ProductName VARCHAR(4000))
BEGIN
  CALL AllMediaRows('1900-01-01', '2999-12-31');
  SELECT DISTINCT v.BrandName, v.DFile, v.NewOutDoorFile, v.StreetGraph, v.CropPicture, v.FullPagePicture, IF(v.MediaTypeCode = 9, MONTHNAME(v.RFDate), NULL) AS InternetMonth
  FROM tmpAllMedia v
  WHERE v.MediaTypeCode = p_MediaType AND v.BrandName = p_ProductName;
END //
DELIMITER ;

-- The three calificaciones of the alerts in tmpNews, in the chart's fixed order (green, red, blue):
-- column 0 the calificación, column 1 its count.
DROP PROCEDURE IF EXISTS NewsAlertChart;
DELIMITER //
CREATE PROCEDURE NewsAlertChart()
BEGIN
  SELECT k.Calification, (SELECT COUNT(*) FROM tmpNews n WHERE n.Calification = k.Calification) AS Total
  FROM (SELECT 'Positiva' AS Calification, 1 AS o UNION ALL SELECT 'Negativa', 2 UNION ALL SELECT 'Neutra', 3) k ORDER BY k.o;
END //
DELIMITER ;

-- Counts of the alerts in tmpNews, all and per media type.
DROP PROCEDURE IF EXISTS NewsAlertCounts;
DELIMITER //
CREATE PROCEDURE NewsAlertCounts()
BEGIN
  SELECT COUNT(*) AS AllCount, IFNULL(SUM(MediaTypeName = 'Press'), 0) AS PressCount, IFNULL(SUM(MediaTypeName = 'Radio'), 0) AS RadioCount,
    IFNULL(SUM(MediaTypeName = 'TV'), 0) AS TVCount, IFNULL(SUM(MediaTypeName = 'Internet'), 0) AS InternetCount FROM tmpNews;
END //
DELIMITER ;

-- The three result sets of the news-alert reports over tmpNews: 0 and 2 the alerts (ID is column 3; the
-- pages read column 3 of set 0 as the news id) with their Totalrecord/CountRecord, 1 the calificación chart.
DROP PROCEDURE IF EXISTS NewsAlertReport;
DELIMITER //
CREATE PROCEDURE NewsAlertReport(IN p_sort VARCHAR(4000))
BEGIN
  DECLARE v_total INT DEFAULT (SELECT COUNT(*) FROM tmpNews);
  DROP TEMPORARY TABLE IF EXISTS tmpReport;
  CREATE TEMPORARY TABLE tmpReport AS
  SELECT v_total AS Totalrecord, MediaTypeName, RFDate, ID, MediaCode, MediaName, MediaDescription, SectionCode, SectionDescription,
    PageorHour, Duration, Advertiser, Title, Calification, Important, NewsSummary, OthersBrandsDnvolved, OthersPeoplesInvolved,
    Link, ImageAudioVideoName, News, Company, MediaTypeCode,
    (SELECT COUNT(*) FROM tblComment c WHERE c.NewsID = tmpNews.ID) AS SumColumn, v_total AS CountRecord
  FROM tmpNews;
  SET @nr_sql = CONCAT('SELECT * FROM tmpReport ORDER BY ', REGEXP_REPLACE(p_sort, '[^A-Za-z0-9_, ]', ''));
  PREPARE nr_stmt FROM @nr_sql;
  EXECUTE nr_stmt;
  CALL NewsAlertChart();
  EXECUTE nr_stmt;
  DEALLOCATE PREPARE nr_stmt;
END //
DELIMITER ;

DROP PROCEDURE IF EXISTS NewaAlertToday;
DELIMITER //
CREATE PROCEDURE NewaAlertToday(IN p_UserID INT, IN p_Company VARCHAR(4000), IN p_Date VARCHAR(4000), IN p_code VARCHAR(4000), IN p_sort VARCHAR(4000))
BEGIN
  DROP TEMPORARY TABLE IF EXISTS tmpNews;
  CREATE TEMPORARY TABLE tmpNews AS
  SELECT na.*, mt.MediaTypeName, m.MediaName, m.MediaTypeCode
  FROM tblNewsAlert na LEFT JOIN Medium m ON m.MediaCode = na.MediaCode LEFT JOIN MediaType mt ON mt.MediaTypeCode = m.MediaTypeCode
  WHERE (IFNULL(p_Company, '') = '' OR na.Company = p_Company) AND NewsAlertCodeMatch(p_code, mt.MediaTypeName) = 1
    AND na.RFDate >= NewsAlertDate(p_Date) - INTERVAL 30 DAY AND na.RFDate < NewsAlertDate(p_Date) + INTERVAL 1 DAY;
  DROP TEMPORARY TABLE IF EXISTS tmpReport;
  CREATE TEMPORARY TABLE tmpReport AS SELECT * FROM tmpNews;
  CALL ReportPage(IFNULL(NULLIF(p_sort, ''), 'RFDate DESC, ID DESC'), 1, 0, 'Totalrecord');
END //
DELIMITER ;

DROP PROCEDURE IF EXISTS NewaAlertPending;
DELIMITER //
CREATE PROCEDURE NewaAlertPending(IN p_UserID INT, IN p_Company VARCHAR(4000), IN p_Date VARCHAR(4000), IN p_code VARCHAR(4000), IN p_sort VARCHAR(4000))
BEGIN
  DROP TEMPORARY TABLE IF EXISTS tmpNews;
  CREATE TEMPORARY TABLE tmpNews AS
  SELECT na.*, mt.MediaTypeName, m.MediaName, m.MediaTypeCode
  FROM tblNewsAlert na LEFT JOIN Medium m ON m.MediaCode = na.MediaCode LEFT JOIN MediaType mt ON mt.MediaTypeCode = m.MediaTypeCode
  WHERE (IFNULL(p_Company, '') = '' OR na.Company = p_Company) AND NewsAlertCodeMatch(p_code, mt.MediaTypeName) = 1 AND NOT EXISTS (SELECT 1 FROM tblPendingNews pn WHERE pn.UserID = p_UserID AND pn.NewsID = na.ID);
  DROP TEMPORARY TABLE IF EXISTS tmpReport;
  CREATE TEMPORARY TABLE tmpReport AS SELECT * FROM tmpNews;
  CALL ReportPage(IFNULL(NULLIF(p_sort, ''), 'RFDate DESC, ID DESC'), 1, 0, 'Totalrecord');
END //
DELIMITER ;

DROP PROCEDURE IF EXISTS NewaAlertLast;
DELIMITER //
CREATE PROCEDURE NewaAlertLast(IN p_Company VARCHAR(4000), IN p_code VARCHAR(4000), IN p_sort VARCHAR(4000))
BEGIN
  DROP TEMPORARY TABLE IF EXISTS tmpNews;
  CREATE TEMPORARY TABLE tmpNews AS
  SELECT na.*, mt.MediaTypeName, m.MediaName, m.MediaTypeCode
  FROM tblNewsAlert na LEFT JOIN Medium m ON m.MediaCode = na.MediaCode LEFT JOIN MediaType mt ON mt.MediaTypeCode = m.MediaTypeCode
  WHERE (IFNULL(p_Company, '') = '' OR na.Company = p_Company) AND NewsAlertCodeMatch(p_code, mt.MediaTypeName) = 1 AND na.RFDate = (SELECT MAX(x.RFDate) FROM tblNewsAlert x WHERE IFNULL(p_Company, '') = '' OR x.Company = p_Company);
  DROP TEMPORARY TABLE IF EXISTS tmpReport;
  CREATE TEMPORARY TABLE tmpReport AS SELECT * FROM tmpNews;
  CALL ReportPage(IFNULL(NULLIF(p_sort, ''), 'RFDate DESC, ID DESC'), 1, 0, 'Totalrecord');
END //
DELIMITER ;

DROP PROCEDURE IF EXISTS NewsalertTodayCalificacion;
DELIMITER //
CREATE PROCEDURE NewsalertTodayCalificacion(IN p_UserID INT, IN p_Company VARCHAR(4000), IN p_Date VARCHAR(4000), IN p_code VARCHAR(4000))
BEGIN
  DROP TEMPORARY TABLE IF EXISTS tmpNews;
  CREATE TEMPORARY TABLE tmpNews AS
  SELECT na.*, mt.MediaTypeName, m.MediaName, m.MediaTypeCode
  FROM tblNewsAlert na LEFT JOIN Medium m ON m.MediaCode = na.MediaCode LEFT JOIN MediaType mt ON mt.MediaTypeCode = m.MediaTypeCode
  WHERE (IFNULL(p_Company, '') = '' OR na.Company = p_Company) AND NewsAlertCodeMatch(p_code, mt.MediaTypeName) = 1
    AND na.RFDate >= NewsAlertDate(p_Date) - INTERVAL 30 DAY AND na.RFDate < NewsAlertDate(p_Date) + INTERVAL 1 DAY;
  CALL NewsAlertChart();
END //
DELIMITER ;

DROP PROCEDURE IF EXISTS NewsalertPendingCalificacion;
DELIMITER //
CREATE PROCEDURE NewsalertPendingCalificacion(IN p_UserID INT, IN p_Company VARCHAR(4000), IN p_code VARCHAR(4000))
BEGIN
  DROP TEMPORARY TABLE IF EXISTS tmpNews;
  CREATE TEMPORARY TABLE tmpNews AS
  SELECT na.*, mt.MediaTypeName, m.MediaName, m.MediaTypeCode
  FROM tblNewsAlert na LEFT JOIN Medium m ON m.MediaCode = na.MediaCode LEFT JOIN MediaType mt ON mt.MediaTypeCode = m.MediaTypeCode
  WHERE (IFNULL(p_Company, '') = '' OR na.Company = p_Company) AND NewsAlertCodeMatch(p_code, mt.MediaTypeName) = 1 AND NOT EXISTS (SELECT 1 FROM tblPendingNews pn WHERE pn.UserID = p_UserID AND pn.NewsID = na.ID);
  CALL NewsAlertChart();
END //
DELIMITER ;

DROP PROCEDURE IF EXISTS NewsalertLastCalificacion;
DELIMITER //
CREATE PROCEDURE NewsalertLastCalificacion(IN p_Company VARCHAR(4000), IN p_code VARCHAR(4000))
BEGIN
  DROP TEMPORARY TABLE IF EXISTS tmpNews;
  CREATE TEMPORARY TABLE tmpNews AS
  SELECT na.*, mt.MediaTypeName, m.MediaName, m.MediaTypeCode
  FROM tblNewsAlert na LEFT JOIN Medium m ON m.MediaCode = na.MediaCode LEFT JOIN MediaType mt ON mt.MediaTypeCode = m.MediaTypeCode
  WHERE (IFNULL(p_Company, '') = '' OR na.Company = p_Company) AND NewsAlertCodeMatch(p_code, mt.MediaTypeName) = 1 AND na.RFDate = (SELECT MAX(x.RFDate) FROM tblNewsAlert x WHERE IFNULL(p_Company, '') = '' OR x.Company = p_Company);
  CALL NewsAlertChart();
END //
DELIMITER ;

DROP PROCEDURE IF EXISTS NewsAlertTodayCount;
DELIMITER //
CREATE PROCEDURE NewsAlertTodayCount(IN p_Date VARCHAR(4000))
BEGIN
  DROP TEMPORARY TABLE IF EXISTS tmpNews;
  CREATE TEMPORARY TABLE tmpNews AS
  SELECT na.*, mt.MediaTypeName, m.MediaName, m.MediaTypeCode
  FROM tblNewsAlert na LEFT JOIN Medium m ON m.MediaCode = na.MediaCode LEFT JOIN MediaType mt ON mt.MediaTypeCode = m.MediaTypeCode
  WHERE na.RFDate >= NewsAlertDate(p_Date);
  CALL NewsAlertCounts();
END //
DELIMITER ;

DROP PROCEDURE IF EXISTS NewsAlertPendingCount;
DELIMITER //
CREATE PROCEDURE NewsAlertPendingCount(IN p_UserID INT, IN p_Company VARCHAR(4000))
BEGIN
  DROP TEMPORARY TABLE IF EXISTS tmpNews;
  CREATE TEMPORARY TABLE tmpNews AS
  SELECT na.*, mt.MediaTypeName, m.MediaName, m.MediaTypeCode
  FROM tblNewsAlert na LEFT JOIN Medium m ON m.MediaCode = na.MediaCode LEFT JOIN MediaType mt ON mt.MediaTypeCode = m.MediaTypeCode
  WHERE (IFNULL(p_Company, '') = '' OR na.Company = p_Company) AND NOT EXISTS (SELECT 1 FROM tblPendingNews pn WHERE pn.UserID = p_UserID AND pn.NewsID = na.ID);
  CALL NewsAlertCounts();
END //
DELIMITER ;

DROP PROCEDURE IF EXISTS NewsAlertLastCount;
DELIMITER //
CREATE PROCEDURE NewsAlertLastCount()
BEGIN
  DROP TEMPORARY TABLE IF EXISTS tmpNews;
  CREATE TEMPORARY TABLE tmpNews AS
  SELECT na.*, mt.MediaTypeName, m.MediaName, m.MediaTypeCode
  FROM tblNewsAlert na LEFT JOIN Medium m ON m.MediaCode = na.MediaCode LEFT JOIN MediaType mt ON mt.MediaTypeCode = m.MediaTypeCode
  WHERE na.RFDate = (SELECT MAX(x.RFDate) FROM tblNewsAlert x);
  CALL NewsAlertCounts();
END //
DELIMITER ;

DROP PROCEDURE IF EXISTS GetReport_news_alert;
DELIMITER //
CREATE PROCEDURE GetReport_news_alert(IN p_code VARCHAR(4000), IN p_Date VARCHAR(4000), IN p_Calificacion VARCHAR(4000), IN p_Company VARCHAR(4000), IN p_UserID INT)
BEGIN
  DROP TEMPORARY TABLE IF EXISTS tmpNews;
  CREATE TEMPORARY TABLE tmpNews AS
  SELECT na.*, mt.MediaTypeName, m.MediaName, m.MediaTypeCode
  FROM tblNewsAlert na LEFT JOIN Medium m ON m.MediaCode = na.MediaCode LEFT JOIN MediaType mt ON mt.MediaTypeCode = m.MediaTypeCode
  WHERE (IFNULL(p_Company, '') = '' OR na.Company = p_Company) AND NewsAlertCodeMatch(p_code, mt.MediaTypeName) = 1 AND (IFNULL(p_Calificacion, '') = '' OR na.Calification = p_Calificacion) AND CASE WHEN IFNULL(p_Date, '') = '' THEN na.RFDate = (SELECT MAX(x.RFDate) FROM tblNewsAlert x WHERE IFNULL(p_Company, '') = '' OR x.Company = p_Company) ELSE na.RFDate >= NewsAlertDate(p_Date) AND na.RFDate < NewsAlertDate(p_Date) + INTERVAL 1 DAY END;
  CALL NewsAlertReport(CASE p_code WHEN 'mediatype' THEN 'MediaTypeName, RFDate DESC' WHEN 'Title' THEN 'Title' WHEN 'Chronological' THEN 'RFDate, ID' ELSE 'RFDate DESC, ID DESC' END);
END //
DELIMITER ;

DROP PROCEDURE IF EXISTS getReport_NewsAlertToday;
DELIMITER //
CREATE PROCEDURE getReport_NewsAlertToday(IN p_code VARCHAR(4000), IN p_Date VARCHAR(4000), IN p_calificacion VARCHAR(4000), IN p_Company VARCHAR(4000))
BEGIN
  DROP TEMPORARY TABLE IF EXISTS tmpNews;
  CREATE TEMPORARY TABLE tmpNews AS
  SELECT na.*, mt.MediaTypeName, m.MediaName, m.MediaTypeCode
  FROM tblNewsAlert na LEFT JOIN Medium m ON m.MediaCode = na.MediaCode LEFT JOIN MediaType mt ON mt.MediaTypeCode = m.MediaTypeCode
  WHERE (IFNULL(p_Company, '') = '' OR na.Company = p_Company) AND NewsAlertCodeMatch(p_code, mt.MediaTypeName) = 1 AND (IFNULL(p_calificacion, '') = '' OR na.Calification = p_calificacion) AND na.RFDate >= IFNULL(NewsAlertDate(p_Date), CURDATE());
  CALL NewsAlertReport(CASE p_code WHEN 'mediatype' THEN 'MediaTypeName, RFDate DESC' WHEN 'Title' THEN 'Title' WHEN 'Chronological' THEN 'RFDate, ID' ELSE 'RFDate DESC, ID DESC' END);
END //
DELIMITER ;

DROP PROCEDURE IF EXISTS GetReport_NewsAlert_count;
DELIMITER //
CREATE PROCEDURE GetReport_NewsAlert_count(IN p_SDate VARCHAR(4000), IN p_EDate VARCHAR(4000), IN p_Title VARCHAR(4000), IN p_advertiser VARCHAR(4000), IN p_Calification VARCHAR(4000), IN p_MediaTypeName VARCHAR(4000), IN p_TitleNews VARCHAR(4000), IN p_Summary VARCHAR(4000), IN p_Text VARCHAR(4000), IN p_MediaCodes VARCHAR(4000), IN p_AdvertiserMake VARCHAR(4000))
BEGIN
  DROP TEMPORARY TABLE IF EXISTS tmpNews;
  CREATE TEMPORARY TABLE tmpNews AS
  SELECT na.*, mt.MediaTypeName, m.MediaName, m.MediaTypeCode
  FROM tblNewsAlert na LEFT JOIN Medium m ON m.MediaCode = na.MediaCode LEFT JOIN MediaType mt ON mt.MediaTypeCode = m.MediaTypeCode
  WHERE na.RFDate >= NewsAlertDate(p_SDate)
    AND na.RFDate < NewsAlertDate(p_EDate) + INTERVAL 1 DAY
    AND (IFNULL(p_MediaTypeName, '') IN ('', 'MediaType', 'Title', 'Chronological', 'MostRecent') OR mt.MediaTypeName = p_MediaTypeName)
    AND (IFNULL(p_MediaCodes, '') = '' OR FIND_IN_SET(na.MediaCode, REPLACE(p_MediaCodes, ' ', '')) > 0)
    AND (IFNULL(p_advertiser, '') = '' OR FIND_IN_SET(IFNULL(na.Advertiser, ''), p_advertiser) > 0)
    AND (IFNULL(p_AdvertiserMake, '') = '' OR FIND_IN_SET(IFNULL(na.Advertiser, ''), REPLACE(p_AdvertiserMake, '''', '')) > 0)
    AND (IFNULL(p_Calification, '') = '' OR na.Calification = p_Calification)
    AND (IFNULL(p_Title, '') = ''
      OR p_TitleNews = 'True' AND na.Title LIKE CONCAT('%', p_Title, '%')
      OR p_Summary = 'True' AND na.NewsSummary LIKE CONCAT('%', p_Title, '%')
      OR p_Text = 'True' AND na.News LIKE CONCAT('%', p_Title, '%')
      OR IFNULL(p_TitleNews, '') <> 'True' AND IFNULL(p_Summary, '') <> 'True' AND IFNULL(p_Text, '') <> 'True' AND na.Title LIKE CONCAT('%', p_Title, '%'));
  -- The search page passes its sort choice in the media-type argument.
  CALL NewsAlertReport(CASE p_MediaTypeName WHEN 'MediaType' THEN 'MediaTypeName, RFDate DESC' WHEN 'Title' THEN 'Title'
    WHEN 'Chronological' THEN 'RFDate, ID' ELSE 'RFDate DESC, ID DESC' END);
END //
DELIMITER ;

DROP PROCEDURE IF EXISTS GetInformationOfNewsAlertByCompany;
DELIMITER //
CREATE PROCEDURE GetInformationOfNewsAlertByCompany(IN p_Company VARCHAR(4000), IN p_Important VARCHAR(4000), IN p_SDate DATETIME, IN p_EDate DATETIME)
BEGIN
  DROP TEMPORARY TABLE IF EXISTS tmpNews;
  CREATE TEMPORARY TABLE tmpNews AS
  SELECT na.*, mt.MediaTypeName, m.MediaName, m.MediaTypeCode
  FROM tblNewsAlert na LEFT JOIN Medium m ON m.MediaCode = na.MediaCode LEFT JOIN MediaType mt ON mt.MediaTypeCode = m.MediaTypeCode
  WHERE na.Company = p_Company AND (IFNULL(p_Important, '') = '' OR FIND_IN_SET(na.Important, p_Important) > 0) AND na.RFDate >= p_SDate AND na.RFDate < DATE(p_EDate) + INTERVAL 1 DAY;
  SELECT * FROM tmpNews ORDER BY RFDate DESC, ID;
END //
DELIMITER ;

DROP PROCEDURE IF EXISTS GetLastInsertValue;
DELIMITER //
CREATE PROCEDURE GetLastInsertValue()
BEGIN
  SELECT LAST_INSERT_ID();
END //
DELIMITER ;

DROP PROCEDURE IF EXISTS GetCompanyNoSummary;
DELIMITER //
CREATE PROCEDURE GetCompanyNoSummary(IN p_CompanyCode INT)
BEGIN
  SELECT CASE WHEN (SELECT NoSummary FROM Company WHERE CompanyCode = p_CompanyCode) = 1 THEN 'True' ELSE 'False' END;
END //
DELIMITER ;

DROP PROCEDURE IF EXISTS GetReport_NewsAlertOnDate;
DELIMITER //
CREATE PROCEDURE GetReport_NewsAlertOnDate(IN p_UserID VARCHAR(4000))
BEGIN
  SELECT na.RFDate, COUNT(*) AS CountRecord
  FROM tblNewsAlert na JOIN SiteUser s ON s.SiteUserID = CAST(p_UserID AS INT) JOIN Company c ON c.CompanyCode = s.CompanyCode
  WHERE na.Company = c.CompanyName GROUP BY na.RFDate ORDER BY na.RFDate DESC;
END //
DELIMITER ;

DROP PROCEDURE IF EXISTS getReport_Comment;
DELIMITER //
CREATE PROCEDURE getReport_Comment(IN p_newsID VARCHAR(4000))
BEGIN
  SELECT c.ID, c.Comments, c.NewsID, c.RFDate, c.UserID, s.FullName, COUNT(*) OVER () AS CountRecord
  FROM tblComment c LEFT JOIN SiteUser s ON s.SiteUserID = c.UserID
  WHERE c.NewsID = CAST(p_newsID AS INT) ORDER BY c.RFDate DESC, c.ID DESC;
END //
DELIMITER ;

DROP PROCEDURE IF EXISTS CommentUpdate;
DELIMITER //
CREATE PROCEDURE CommentUpdate(IN p_ID INT, IN p_NewsID INT, IN p_comment VARCHAR(4000))
BEGIN
  UPDATE tblComment SET Comments = p_comment WHERE ID = p_ID AND NewsID = p_NewsID;
END //
DELIMITER ;

-- Sets the calificación or the importance of a news alert; an empty value leaves that column as it is.
DROP PROCEDURE IF EXISTS UpdateCalificación;
DELIMITER //
CREATE PROCEDURE UpdateCalificación(IN p_ID INT, IN p_Calificacion VARCHAR(4000), IN p_Important VARCHAR(4000))
BEGIN
  UPDATE tblNewsAlert SET Calification = IFNULL(NULLIF(p_Calificacion, ''), Calification),
    Important = IFNULL(NULLIF(p_Important, ''), Important) WHERE ID = p_ID;
END //
DELIMITER ;

DROP PROCEDURE IF EXISTS NewsAlert_News;
DELIMITER //
CREATE PROCEDURE NewsAlert_News(IN p_ID VARCHAR(4000))
BEGIN
  SELECT na.*, mt.MediaTypeName, m.MediaName, COUNT(*) OVER () AS CountRecord
  FROM tblNewsAlert na LEFT JOIN Medium m ON m.MediaCode = na.MediaCode LEFT JOIN MediaType mt ON mt.MediaTypeCode = m.MediaTypeCode
  WHERE na.ID = CAST(p_ID AS INT);
END //
DELIMITER ;

DROP PROCEDURE IF EXISTS Get_report_BrandPeople;
DELIMITER //
CREATE PROCEDURE Get_report_BrandPeople(IN p_id INT)
BEGIN
  WITH RECURSIVE b (n, rest) AS (
    SELECT CAST(NULL AS VARCHAR(4000)), CONCAT(IFNULL(OthersBrandsDnvolved, ''), ',') FROM tblNewsAlert WHERE ID = p_id
    UNION ALL SELECT TRIM(SUBSTRING_INDEX(rest, ',', 1)), SUBSTRING(rest, LOCATE(',', rest) + 1) FROM b WHERE rest <> '')
  SELECT n AS Name, 'Brand' AS Type FROM b WHERE IFNULL(n, '') <> ''
  UNION ALL
  SELECT PeopleName, 'People' FROM OtherPeopleName WHERE NewsID = p_id;
END //
DELIMITER ;

DROP PROCEDURE IF EXISTS AddupdateOtherPeopleName;
DELIMITER //
CREATE PROCEDURE AddupdateOtherPeopleName(IN p_String VARCHAR(4000), IN p_sep VARCHAR(4000), IN p_id INT, IN p_NewsID INT)
BEGIN
  -- Splits the list on the separator and links each name to the news alert; a non-zero id replaces
  -- the alert's earlier names.
  IF IFNULL(p_id, 0) <> 0 THEN DELETE FROM OtherPeopleName WHERE NewsID = p_NewsID; END IF;
  INSERT INTO OtherPeopleName (NewsID, PeopleName)
  WITH RECURSIVE s (n, rest) AS (
    SELECT CAST(NULL AS VARCHAR(4000)), CONCAT(IFNULL(p_String, ''), p_sep)
    UNION ALL SELECT TRIM(SUBSTRING_INDEX(rest, p_sep, 1)), SUBSTRING(rest, LOCATE(p_sep, rest) + CHAR_LENGTH(p_sep)) FROM s WHERE rest <> '')
  SELECT p_NewsID, n FROM s WHERE IFNULL(n, '') <> '';
END //
DELIMITER ;

DROP PROCEDURE IF EXISTS GETAdvertiserFORNewsAlert;
DELIMITER //
CREATE PROCEDURE GETAdvertiserFORNewsAlert(IN p_id INT)
BEGIN
  SELECT DISTINCT ca.AdvertiserName FROM CompanyAdvertiser ca JOIN Company c ON c.CompanyCode = ca.CompanyCode
  WHERE ca.CompanyCode = p_id AND IFNULL(c.UnlimitedAdvertiser, 0) = 0
  UNION
  SELECT DISTINCT na.Advertiser FROM tblNewsAlert na JOIN Company c ON c.CompanyCode = p_id
  WHERE c.UnlimitedAdvertiser = 1 AND na.Company = c.CompanyName AND IFNULL(na.Advertiser, '') <> ''
  ORDER BY 1;
END //
DELIMITER ;

DROP PROCEDURE IF EXISTS AdvertiserForAdmin;
DELIMITER //
CREATE PROCEDURE AdvertiserForAdmin()
BEGIN
  SELECT DISTINCT Advertiser AS AdvertiserName FROM tblNewsAlert WHERE IFNULL(Advertiser, '') <> '' ORDER BY Advertiser;
END //
DELIMITER ;

DROP PROCEDURE IF EXISTS GETMediaTypeNameFORNewsAlert;
DELIMITER //
CREATE PROCEDURE GETMediaTypeNameFORNewsAlert()
BEGIN
  SELECT DISTINCT mt.MediaTypeCode, mt.MediaTypeName
  FROM tblNewsAlert na JOIN Medium m ON m.MediaCode = na.MediaCode JOIN MediaType mt ON mt.MediaTypeCode = m.MediaTypeCode
  UNION SELECT MediaTypeCode, MediaTypeName FROM MediaType WHERE MediaTypeCode IN (1, 3, 6, 9)
  ORDER BY 1;
END //
DELIMITER ;

DROP PROCEDURE IF EXISTS GETMediaNameFORNewsAlert;
DELIMITER //
CREATE PROCEDURE GETMediaNameFORNewsAlert(IN p_MediaTypecode INT)
BEGIN
  SELECT MediaCode, MediaName FROM Medium WHERE MediaTypeCode = p_MediaTypecode ORDER BY MediaName;
END //
DELIMITER ;

DROP PROCEDURE IF EXISTS getlogoname;
DELIMITER //
CREATE PROCEDURE getlogoname(IN p_CompanyCode INT)
BEGIN
  SELECT CompanyCode, CompanyName, IFNULL(NULLIF(Logo, ''), 'noimage.jpg') AS Logo FROM Company WHERE CompanyCode = p_CompanyCode;
END //
DELIMITER ;

DROP PROCEDURE IF EXISTS GetLogedInUsersRole;
DELIMITER //
CREATE PROCEDURE GetLogedInUsersRole(IN p_ID INT)
BEGIN
  SELECT s.SiteUserID, s.UserName, r.RoleName, r.RoleId AS RoleID
  FROM SiteUser s LEFT JOIN aspnet_UsersInRoles ur ON ur.UserId = s.UserID LEFT JOIN aspnet_Roles r ON r.RoleId = ur.RoleId
  WHERE s.SiteUserID = p_ID LIMIT 1;
END //
DELIMITER ;

DROP PROCEDURE IF EXISTS GetReportAllUser;
DELIMITER //
CREATE PROCEDURE GetReportAllUser()
BEGIN
  SELECT u.UserId AS UserID, s.SiteUserID, u.UserName, s.FullName, s.Email, c.CompanyName, r.RoleName
  FROM aspnet_Users u LEFT JOIN SiteUser s ON s.UserID = u.UserId LEFT JOIN Company c ON c.CompanyCode = s.CompanyCode
    LEFT JOIN aspnet_UsersInRoles ur ON ur.UserId = u.UserId LEFT JOIN aspnet_Roles r ON r.RoleId = ur.RoleId
  ORDER BY u.UserName;
  SELECT RoleId AS RoleID, RoleName FROM aspnet_Roles ORDER BY RoleName;
END //
DELIMITER ;

DROP PROCEDURE IF EXISTS AdminChangePassword;
DELIMITER //
CREATE PROCEDURE AdminChangePassword(IN p_UserID VARCHAR(4000), IN p_CurrentPassword VARCHAR(4000), IN p_NewPassword VARCHAR(4000))
BEGIN
  -- 1 when the current password matched and was replaced, else -1 (passwords are stored clear).
  UPDATE aspnet_Membership SET Password = p_NewPassword, LastPasswordChangedDate = NOW()
  WHERE UserId = p_UserID AND Password = p_CurrentPassword;
  SELECT IF(ROW_COUNT() > 0, 1, -1);
END //
DELIMITER ;

DROP PROCEDURE IF EXISTS UPDATEROLE;
DELIMITER //
CREATE PROCEDURE UPDATEROLE(IN p_USERID VARCHAR(4000), IN p_ROLEID VARCHAR(4000))
BEGIN
  -- Gives each user of the comma-separated list of user ids the one role.
  DELETE FROM aspnet_UsersInRoles WHERE FIND_IN_SET(UserId, p_USERID);
  INSERT INTO aspnet_UsersInRoles (UserId, RoleId) SELECT UserId, p_ROLEID FROM aspnet_Users WHERE FIND_IN_SET(UserId, p_USERID);
END //
DELIMITER ;

DROP PROCEDURE IF EXISTS EditContactUsContent;
DELIMITER //
CREATE PROCEDURE EditContactUsContent(IN p_Content VARCHAR(4000))
BEGIN
  -- Keeps one contact-us text; returns 1.
  IF EXISTS (SELECT 1 FROM tblContactUs) THEN UPDATE tblContactUs SET ContactUsText = p_Content, DateAdded = NOW();
  ELSE INSERT INTO tblContactUs (ContactUsText, DateAdded) VALUES (p_Content, NOW()); END IF;
  SELECT 1;
END //
DELIMITER ;

DROP PROCEDURE IF EXISTS DeleteAllMediaByDateBetween;
DELIMITER //
CREATE PROCEDURE DeleteAllMediaByDateBetween(IN p_countryID INT, IN p_SDate DATETIME, IN p_EDate DATETIME, IN p_MediaType INT, IN p_ConditionAllDelete INT)
BEGIN
  -- Deletes the country's logs of the page's media (135 TV/radio/cable, 6 press, 7 outdoor, 8 news, 9 internet,
  -- 999 new commercials, 10 news alerts) between the two dates, both days included; ConditionAllDelete = 1: of every date.
  DECLARE v_all INT DEFAULT IFNULL(p_ConditionAllDelete, 0) = 1;
  SET p_EDate = p_EDate + INTERVAL 1 DAY;
  IF p_MediaType = 135 THEN DELETE FROM CommercialLog WHERE CountryID = p_countryID AND (v_all OR (RFDate >= p_SDate AND RFDate < p_EDate));
  ELSEIF p_MediaType = 6 THEN DELETE FROM PressLog WHERE CountryID = p_countryID AND (v_all OR (RFDate >= p_SDate AND RFDate < p_EDate));
  ELSEIF p_MediaType = 7 THEN DELETE FROM OutdoorLog WHERE CountryID = p_countryID AND (v_all OR (RFDate >= p_SDate AND RFDate < p_EDate));
  ELSEIF p_MediaType = 8 THEN DELETE FROM NewsLog WHERE CountryID = p_countryID AND (v_all OR (RFDate >= p_SDate AND RFDate < p_EDate));
  ELSEIF p_MediaType = 9 THEN DELETE FROM InternetLog WHERE CountryID = p_countryID AND (v_all OR (RFDate >= p_SDate AND RFDate < p_EDate));
  ELSEIF p_MediaType = 999 THEN DELETE FROM NewCommercialLog WHERE CountryID = p_countryID AND (v_all OR (RFDate >= p_SDate AND RFDate < p_EDate));
  ELSEIF p_MediaType = 10 AND v_all THEN CALL deleteNewsAlert('1753-01-01', '9999-12-30');
  ELSEIF p_MediaType = 10 THEN CALL deleteNewsAlert(p_SDate, p_EDate - INTERVAL 1 DAY);
  END IF;
END //
DELIMITER ;

DROP PROCEDURE IF EXISTS deleteNewsAlert;
DELIMITER //
CREATE PROCEDURE deleteNewsAlert(IN p_SDate DATETIME, IN p_EDate DATETIME)
BEGIN
  DELETE FROM tblComment WHERE NewsID IN (SELECT ID FROM tblNewsAlert WHERE RFDate >= p_SDate AND RFDate < DATE(p_EDate) + INTERVAL 1 DAY);
  DELETE FROM OtherPeopleName WHERE NewsID IN (SELECT ID FROM tblNewsAlert WHERE RFDate >= p_SDate AND RFDate < DATE(p_EDate) + INTERVAL 1 DAY);
  DELETE FROM tblNewsAlert WHERE RFDate >= p_SDate AND RFDate < DATE(p_EDate) + INTERVAL 1 DAY;
END //
DELIMITER ;

DROP PROCEDURE IF EXISTS GetSiteUsers_ModuleStatus;
DELIMITER //
CREATE PROCEDURE GetSiteUsers_ModuleStatus(IN p_UserID VARCHAR(4000), IN p_ModuleID INT)
BEGIN
  -- 1 when the user (membership key), or the user's company, has the module.
  SELECT COUNT(*) > 0 FROM (SELECT um.ModuleID FROM UserModule um JOIN SiteUser s ON s.SiteUserID = um.UserID WHERE s.UserID = p_UserID
    UNION SELECT cm.ModuleID FROM CompanyModule cm JOIN SiteUser s ON s.CompanyCode = cm.CompanyCode WHERE s.UserID = p_UserID) x WHERE x.ModuleID = p_ModuleID;
END //
DELIMITER ;

DROP PROCEDURE IF EXISTS GetSiteUsers_ModuleStatusAll;
DELIMITER //
CREATE PROCEDURE GetSiteUsers_ModuleStatusAll(IN p_UserID VARCHAR(4000))
BEGIN
  SELECT IFNULL(GROUP_CONCAT(x.ModuleID ORDER BY x.ModuleID), '') FROM (SELECT um.ModuleID FROM UserModule um JOIN SiteUser s ON s.SiteUserID = um.UserID WHERE s.UserID = p_UserID
    UNION SELECT cm.ModuleID FROM CompanyModule cm JOIN SiteUser s ON s.CompanyCode = cm.CompanyCode WHERE s.UserID = p_UserID) x;
END //
DELIMITER ;

DROP PROCEDURE IF EXISTS GetLastAvailable_All;
DELIMITER //
CREATE PROCEDURE GetLastAvailable_All()
BEGIN
  -- Last date with data, one row per log in the order the all-media filter reads them: TV/radio/cable, press, internet, outdoor.
  SELECT MAX(RFDate) AS LastAvailable FROM CommercialLog UNION ALL SELECT MAX(RFDate) FROM PressLog
    UNION ALL SELECT MAX(RFDate) FROM InternetLog UNION ALL SELECT MAX(RFDate) FROM OutdoorLog;
END //
DELIMITER ;

DROP PROCEDURE IF EXISTS SiteUser_Insert;
DELIMITER //
CREATE PROCEDURE SiteUser_Insert(IN p_SiteUserID INT, IN p_IpAddress VARCHAR(4000))
BEGIN
  INSERT INTO SiteUserLoginLog (SiteUserID, IpAddress, LoginDate) VALUES (p_SiteUserID, p_IpAddress, NOW());
END //
DELIMITER ;

DROP PROCEDURE IF EXISTS SiteUser_Detail;
DELIMITER //
CREATE PROCEDURE SiteUser_Detail(IN p_SiteUserID INT)
BEGIN
  SELECT l.SiteUserLoginLogID, l.SiteUserID, s.UserName, s.FullName, l.IpAddress, l.LoginDate
  FROM SiteUserLoginLog l LEFT JOIN SiteUser s ON s.SiteUserID = l.SiteUserID
  WHERE l.SiteUserID = p_SiteUserID ORDER BY l.LoginDate DESC;
END //
DELIMITER ;

DROP PROCEDURE IF EXISTS GetPlanningMediaCodes;
DELIMITER //
CREATE PROCEDURE GetPlanningMediaCodes()
BEGIN
  SELECT DISTINCT m.MediaCode, m.MediaName FROM PlanningLog p JOIN Medium m ON m.MediaCode = p.MediaCode ORDER BY m.MediaName;
END //
DELIMITER ;

DROP PROCEDURE IF EXISTS GetPlanning_SelectedMedia;
DELIMITER //
CREATE PROCEDURE GetPlanning_SelectedMedia(IN p_MediaCode VARCHAR(4000))
BEGIN
  -- Column 0 the avenue (media) code, column 1 the carriers offered there.
  SELECT p.MediaCode, p.Carriers, m.MediaName, p.Billboardstype
  FROM PlanningLog p LEFT JOIN Medium m ON m.MediaCode = p.MediaCode
  WHERE FIND_IN_SET(p.MediaCode, REPLACE(IFNULL(p_MediaCode, ''), ' ', '')) > 0 ORDER BY m.MediaName, p.Carriers;
END //
DELIMITER ;

DROP PROCEDURE IF EXISTS GetPlanning_SelectedBillBordsTypeOfCarriers;
DELIMITER //
CREATE PROCEDURE GetPlanning_SelectedBillBordsTypeOfCarriers(IN p_MediaCode VARCHAR(4000), IN p_Carrier VARCHAR(4000))
BEGIN
  SELECT DISTINCT p.Billboardstype AS BillboardType FROM PlanningLog p
  WHERE p.MediaCode = p_MediaCode AND (IFNULL(p_Carrier, '') = '' OR p.Carriers = p_Carrier) ORDER BY 1;
END //
DELIMITER ;

DROP PROCEDURE IF EXISTS GetCompetitionBrands_CategoryName;
DELIMITER //
CREATE PROCEDURE GetCompetitionBrands_CategoryName(IN p_CategoryName VARCHAR(4000))
BEGIN
  -- 0 the brands, 1 the advertisers seen in the category's logs.
  CALL AllMediaRows('1900-01-01', '2999-12-31');
  SELECT DISTINCT BrandID, BrandName FROM tmpAllMedia WHERE CategoryName = p_CategoryName AND BrandName IS NOT NULL ORDER BY BrandName;
  SELECT DISTINCT AdvertiserID, AdvertiserName FROM tmpAllMedia WHERE CategoryName = p_CategoryName AND AdvertiserName IS NOT NULL ORDER BY AdvertiserName;
END //
DELIMITER ;

DROP PROCEDURE IF EXISTS GetLookupTables;
DELIMITER //
CREATE PROCEDURE GetLookupTables(IN p_Uid INT, IN p_Type VARCHAR(4000))
BEGIN
  -- Result sets in the order the filter pages index them: 0 MediaType, 1 Media, 2 Agency, 3 Advertiser,
  -- 4 Brand, 5 Sector, 6 SubSector, 7 Category, 8 Product, 9 ProdVersion, 10 Program.
  -- 0 holds only the asked type's media types (ALL: every one); the outdoor filter's planning mode is type 10.
  SELECT * FROM (SELECT mt.*, CASE WHEN mt.MediaTypeCode IN (1, 3, 5) THEN 'TVCR' WHEN mt.MediaTypeCode = 6 THEN 'PR' WHEN mt.MediaTypeCode IN (7, 10) THEN 'OD'
    WHEN mt.MediaTypeCode = 8 THEN 'NS' WHEN mt.MediaTypeCode = 9 THEN 'IN' END AS MediaType FROM MediaType mt) t
  WHERE (p_Type = 'ALL' OR MediaType = p_Type) ORDER BY MediaTypeCode;
  SELECT m.*, mt.MediaTypeName FROM Medium m LEFT JOIN MediaType mt ON mt.MediaTypeCode = m.MediaTypeCode ORDER BY m.MediaName;
  SELECT * FROM Agency WHERE (p_Type = 'ALL' OR MediaType = p_Type) ORDER BY AgencyName;
  SELECT * FROM Advertiser WHERE (p_Type = 'ALL' OR MediaType = p_Type) ORDER BY AdvertiserName;
  SELECT * FROM Brand WHERE (p_Type = 'ALL' OR MediaType = p_Type) ORDER BY BrandName;
  SELECT * FROM Sector WHERE (p_Type = 'ALL' OR MediaType = p_Type) ORDER BY SectorName;
  SELECT ss.*, se.SectorName FROM SubSector ss LEFT JOIN Sector se ON se.SectorID = ss.SectorID WHERE (p_Type = 'ALL' OR ss.MediaType = p_Type) ORDER BY ss.SubSectorName;
  SELECT c.*, ss.SubSectorName, se.SectorID, se.SectorName FROM Category c LEFT JOIN SubSector ss ON ss.SubSectorID = c.SubSectorID
    LEFT JOIN Sector se ON se.SectorID = ss.SectorID
  WHERE (p_Type = 'ALL' OR c.MediaType = p_Type) AND UserCategoryAllowed(p_Uid, c.CategoryID) = 1 ORDER BY c.CategoryName;
  SELECT p.*, b.BrandName, b.BrandCode FROM Product p LEFT JOIN Brand b ON b.BrandID = p.BrandID
  WHERE (p_Type = 'ALL' OR p.MediaType = p_Type) ORDER BY p.ProductName;
  SELECT * FROM ProdVersion WHERE (p_Type = 'ALL' OR MediaType = p_Type) ORDER BY ProdVersionName;
  SELECT * FROM Program ORDER BY ProgramName;
END //
DELIMITER ;

DROP PROCEDURE IF EXISTS GetReport_NewsAdmin_PDF;
DELIMITER //
CREATE PROCEDURE GetReport_NewsAdmin_PDF(IN p_CompanyCode INT, IN p_SDate DATETIME, IN p_EDate DATETIME)
BEGIN
  -- 0 product list, 1 product details, 2 publications, 3 news list, 4 news details, for the company's
  -- categories between the two days; headers print the aliases.
  DROP TEMPORARY TABLE IF EXISTS tmpPdf;
  CREATE TEMPORARY TABLE tmpPdf AS
  SELECT n.NewsLogID, n.RFDate, n.MediaCode, m.MediaName, n.NewsTitle, n.ProductID, p.ProductName, ca.CategoryName,
    CONCAT(IFNULL(n.ColumnSize, 0), ' x ', IFNULL(n.InchesSize, 0)) AS TypeSize, s.SectionName, n.PageNumber AS Page,
    IFNULL(n.RealCost, 0) AS Price, n.CropPicture, n.FullPagePicture, n.PDFName
  FROM NewsLog n LEFT JOIN Medium m ON m.MediaCode = n.MediaCode LEFT JOIN Product p ON p.ProductID = n.ProductID
    LEFT JOIN Category ca ON ca.CategoryID = n.CategoryID LEFT JOIN NewsSection s ON s.SectionCode = n.SectionCode
    JOIN Company c ON c.CompanyCode = p_CompanyCode
  WHERE n.RFDate >= p_SDate AND n.RFDate < p_EDate + INTERVAL 1 DAY
    AND (c.UnlimitedCategories = 1 OR EXISTS (SELECT 1 FROM CompanyCategory cc JOIN Category cx ON cx.CategoryID = cc.CategoryCode
      WHERE cc.CompanyCode = c.CompanyCode AND cx.CategoryCode = ca.CategoryCode));
  SELECT NewsLogID, RFDate AS [Date], MediaName AS Publication, ProductName AS Product, CategoryName AS Category, Page, CropPicture, FullPagePicture
  FROM tmpPdf WHERE IFNULL(ProductID, 0) <> 0 ORDER BY ProductName, RFDate;
  SELECT * FROM tmpPdf WHERE IFNULL(ProductID, 0) <> 0 ORDER BY ProductName, RFDate;
  SELECT MediaCode, MediaName AS Publication, COUNT(*) AS News, SUM(IFNULL(ProductID, 0) <> 0) AS Products, SUM(Price) AS Investment
  FROM tmpPdf GROUP BY MediaCode, MediaName ORDER BY MediaName;
  SELECT NewsLogID, RFDate AS [Date], MediaName AS Publication, NewsTitle AS Title, SectionName AS Section, Page, CropPicture
  FROM tmpPdf WHERE IFNULL(ProductID, 0) = 0 ORDER BY RFDate, NewsLogID;
  SELECT * FROM tmpPdf WHERE IFNULL(ProductID, 0) = 0 ORDER BY RFDate, NewsLogID;
END //
DELIMITER ;

DROP PROCEDURE IF EXISTS GetReport_NewCommercial_PDF;
DELIMITER //
CREATE PROCEDURE GetReport_NewCommercial_PDF(IN p_CompanyCode INT, IN p_SDate DATETIME, IN p_EDate DATETIME)
BEGIN
  -- 0 TV, 1 radio, 2 press new commercials of the company's categories between the two days.
  SELECT n.NewCommercialLogID, n.RFDate AS [Date], n.TimeStart AS [Time], m.MediaName AS Media, a.AdvertiserName AS Advertiser,
    b.BrandName AS Brand, p.ProductName AS Product, ca.CategoryName AS Category, n.VideoAudioImage AS ID
  FROM NewCommercialLog n LEFT JOIN Medium m ON m.MediaCode = n.MediaCode LEFT JOIN Advertiser a ON a.AdvertiserID = n.AdvertiserID
    LEFT JOIN Brand b ON b.BrandID = n.BrandID LEFT JOIN Product p ON p.ProductID = n.ProductID LEFT JOIN Category ca ON ca.CategoryID = n.CategoryID
    JOIN Company c ON c.CompanyCode = p_CompanyCode
  WHERE m.MediaTypeCode = 1 AND n.RFDate >= p_SDate AND n.RFDate < p_EDate + INTERVAL 1 DAY
    AND (c.UnlimitedCommercialCategories = 1 OR EXISTS (SELECT 1 FROM CompanyNewCommercialCategory cc
      WHERE cc.CompanyCode = c.CompanyCode AND cc.NewCommercialCategoryCode = n.CategoryID))
  ORDER BY n.RFDate, n.TimeStart;
  SELECT n.NewCommercialLogID, n.RFDate AS [Date], n.TimeStart AS [Time], m.MediaName AS Media, a.AdvertiserName AS Advertiser,
    b.BrandName AS Brand, p.ProductName AS Product, ca.CategoryName AS Category, n.VideoAudioImage AS ID
  FROM NewCommercialLog n LEFT JOIN Medium m ON m.MediaCode = n.MediaCode LEFT JOIN Advertiser a ON a.AdvertiserID = n.AdvertiserID
    LEFT JOIN Brand b ON b.BrandID = n.BrandID LEFT JOIN Product p ON p.ProductID = n.ProductID LEFT JOIN Category ca ON ca.CategoryID = n.CategoryID
    JOIN Company c ON c.CompanyCode = p_CompanyCode
  WHERE m.MediaTypeCode = 3 AND n.RFDate >= p_SDate AND n.RFDate < p_EDate + INTERVAL 1 DAY
    AND (c.UnlimitedCommercialCategories = 1 OR EXISTS (SELECT 1 FROM CompanyNewCommercialCategory cc
      WHERE cc.CompanyCode = c.CompanyCode AND cc.NewCommercialCategoryCode = n.CategoryID))
  ORDER BY n.RFDate, n.TimeStart;
  SELECT n.NewCommercialLogID, n.RFDate AS [Date], n.TimeStart AS [Time], m.MediaName AS Media, a.AdvertiserName AS Advertiser,
    b.BrandName AS Brand, p.ProductName AS Product, ca.CategoryName AS Category, n.VideoAudioImage AS ID
  FROM NewCommercialLog n LEFT JOIN Medium m ON m.MediaCode = n.MediaCode LEFT JOIN Advertiser a ON a.AdvertiserID = n.AdvertiserID
    LEFT JOIN Brand b ON b.BrandID = n.BrandID LEFT JOIN Product p ON p.ProductID = n.ProductID LEFT JOIN Category ca ON ca.CategoryID = n.CategoryID
    JOIN Company c ON c.CompanyCode = p_CompanyCode
  WHERE m.MediaTypeCode = 6 AND n.RFDate >= p_SDate AND n.RFDate < p_EDate + INTERVAL 1 DAY
    AND (c.UnlimitedCommercialCategories = 1 OR EXISTS (SELECT 1 FROM CompanyNewCommercialCategory cc
      WHERE cc.CompanyCode = c.CompanyCode AND cc.NewCommercialCategoryCode = n.CategoryID))
  ORDER BY n.RFDate, n.TimeStart;
END //
DELIMITER ;

