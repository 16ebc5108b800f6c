-- MariaDB schema of the Calletor database (run with lower_case_table_names=1, sql_mode=MSSQL).
-- Tables follow the TableSchema definitions of the generated classes; SQL Server defaults are
-- written in MariaDB's form (getdate() -> CURRENT_TIMESTAMP, newid() -> UUID()). Guid columns
-- are CHAR(36), bit columns TINYINT(1), money DECIMAL(19,4), float DOUBLE, varchar(max) LONGTEXT.
-- Sector and SubSector give their varchar(5) MediaType the default (getdate()): no such default here.
ALTER DATABASE CHARACTER SET utf8mb4 COLLATE utf8mb4_general_ci;

CREATE TABLE Advertiser (
  AdvertiserID INT NOT NULL AUTO_INCREMENT,
  AdvertiserCode INT NOT NULL,
  AdvertiserName VARCHAR(255),
  MediaType VARCHAR(5),
  TV TINYINT(1) NOT NULL DEFAULT 0,
  RD TINYINT(1) NOT NULL DEFAULT 0,
  CB TINYINT(1) NOT NULL DEFAULT 0,
  PR TINYINT(1) NOT NULL DEFAULT 0,
  OD TINYINT(1) NOT NULL DEFAULT 0,
  NS TINYINT(1) NOT NULL DEFAULT 0,
  DateAdded DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  DateModified DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  `IN` TINYINT(1) NOT NULL DEFAULT 0,
  PRIMARY KEY (AdvertiserID)
);

CREATE TABLE Agency (
  AgencyID INT NOT NULL AUTO_INCREMENT,
  AgencyCode INT NOT NULL,
  AgencyName VARCHAR(255),
  MediaType VARCHAR(5),
  TV TINYINT(1) NOT NULL DEFAULT 0,
  RD TINYINT(1) NOT NULL DEFAULT 0,
  CB TINYINT(1) NOT NULL DEFAULT 0,
  PR TINYINT(1) NOT NULL DEFAULT 0,
  OD TINYINT(1) NOT NULL DEFAULT 0,
  NS TINYINT(1) NOT NULL DEFAULT 0,
  DateAdded DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  DateModified DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  `IN` TINYINT(1) NOT NULL DEFAULT 0,
  PRIMARY KEY (AgencyID)
);

CREATE TABLE AppSetting (
  AppSettingID DOUBLE NOT NULL,
  MasterKey VARCHAR(100),
  KeyName VARCHAR(100),
  Value VARCHAR(100),
  DateAdded DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  DateModified DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  PRIMARY KEY (AppSettingID)
);

CREATE TABLE Brand (
  BrandID INT NOT NULL AUTO_INCREMENT,
  BrandCode INT NOT NULL,
  BrandName VARCHAR(255),
  MediaType VARCHAR(5),
  TV TINYINT(1) NOT NULL DEFAULT 0,
  RD TINYINT(1) NOT NULL DEFAULT 0,
  CB TINYINT(1) NOT NULL DEFAULT 0,
  PR TINYINT(1) NOT NULL DEFAULT 0,
  OD TINYINT(1) NOT NULL DEFAULT 0,
  NS TINYINT(1) NOT NULL DEFAULT 0,
  DateAdded DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  DateModified DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  `IN` TINYINT(1) NOT NULL DEFAULT 0,
  PRIMARY KEY (BrandID)
);

CREATE TABLE Carrier (
  CarrierID INT NOT NULL AUTO_INCREMENT,
  CarrierCode INT NOT NULL,
  CarrierName VARCHAR(200),
  DateAdded DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  DateModified DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  PRIMARY KEY (CarrierCode),
  UNIQUE KEY (CarrierID)
);

CREATE TABLE Category (
  CategoryID INT NOT NULL AUTO_INCREMENT,
  CategoryCode INT NOT NULL,
  CategoryName VARCHAR(255),
  SubSectorID INT,
  MediaType VARCHAR(5),
  TV TINYINT(1) NOT NULL DEFAULT 0,
  RD TINYINT(1) NOT NULL DEFAULT 0,
  CB TINYINT(1) NOT NULL DEFAULT 0,
  PR TINYINT(1) NOT NULL DEFAULT 0,
  OD TINYINT(1) NOT NULL DEFAULT 0,
  NS TINYINT(1) NOT NULL DEFAULT 0,
  DateAdded DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  DateModified DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  `IN` TINYINT(1) NOT NULL DEFAULT 0,
  PRIMARY KEY (CategoryID)
);

CREATE TABLE CommercialLog (
  CommercialLogID BIGINT NOT NULL AUTO_INCREMENT,
  CountryID TINYINT UNSIGNED,
  RFDate DATETIME,
  TimeStart INT,
  TimeEnd INT,
  TimeStartFormatted VARCHAR(10),
  TimeEndFormatted VARCHAR(10),
  Duration INT,
  Typology VARCHAR(5),
  NominalCost DECIMAL(19,4),
  RealCost DECIMAL(19,4),
  EquivalentCost DECIMAL(19,4),
  PositionInBreak TINYINT UNSIGNED,
  NumberOfSpotsInBreak TINYINT UNSIGNED,
  TypeOfSpot TINYINT UNSIGNED,
  TypeOfBuyCode INT,
  MediaCode INT,
  ProgramCode INT,
  ProductID INT,
  ProdVersionID INT,
  CategoryID INT,
  SectorID INT,
  SubSectorID INT,
  SubSector2ID INT,
  BrandID INT,
  AdvertiserID INT,
  AgencyID INT,
  DateAdded DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  DateModified DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  PRIMARY KEY (CommercialLogID)
);

CREATE TABLE Company (
  CompanyCode INT NOT NULL AUTO_INCREMENT,
  CompanyName VARCHAR(255),
  Logo VARCHAR(50),
  ValidFrom DATETIME,
  ValidTo DATETIME,
  Credits INT DEFAULT 0,
  UnlimitedCredits TINYINT(1) NOT NULL DEFAULT 0,
  UnlimitedCategories TINYINT(1) NOT NULL DEFAULT 0,
  PricePerSecond DOUBLE DEFAULT 0,
  NewsTemplateID INT,
  Active TINYINT(1) NOT NULL DEFAULT 0,
  DateAdded DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  DateModified DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  UnlimitedCommercialCategories TINYINT(1) NOT NULL DEFAULT 0,
  NoSummary TINYINT(1),
  UnlimitedAdvertiser TINYINT(1),
  PRIMARY KEY (CompanyCode)
);

CREATE TABLE Country (
  CountryID TINYINT UNSIGNED NOT NULL AUTO_INCREMENT,
  TLD VARCHAR(50),
  CountryName VARCHAR(50),
  FIPS104 VARCHAR(50),
  ISO2 VARCHAR(50),
  ISO3 VARCHAR(50),
  ISONo VARCHAR(50),
  Capital VARCHAR(50),
  Regions VARCHAR(50),
  Currency VARCHAR(50),
  CurrencyCode VARCHAR(50),
  Population VARCHAR(50),
  Active TINYINT(1) NOT NULL DEFAULT 0,
  PRIMARY KEY (CountryID)
);

CREATE TABLE CompanyNewCommercialCategory (
  CompanyNewCommercialCategoryID INT NOT NULL AUTO_INCREMENT,
  CompanyCode INT,
  NewCommercialCategoryCode INT NOT NULL,
  DateAdded DATETIME NOT NULL,
  DateModified DATETIME NOT NULL,
  PRIMARY KEY (CompanyNewCommercialCategoryID)
);

CREATE TABLE CompanyAdvertiser (
  CompanyAdvertiserID INT NOT NULL AUTO_INCREMENT,
  CompanyCode INT,
  AdvertiserName VARCHAR(1000),
  DateAdded DATETIME,
  DateModify DATETIME,
  PRIMARY KEY (CompanyAdvertiserID)
);

CREATE TABLE InternetBody (
  InternetBodyID INT NOT NULL AUTO_INCREMENT,
  InternetBodyCode INT NOT NULL,
  InternetBodyName VARCHAR(200),
  DateAdded DATETIME NOT NULL,
  DateModified DATETIME NOT NULL,
  PRIMARY KEY (InternetBodyCode),
  UNIQUE KEY (InternetBodyID)
);

CREATE TABLE InternetColor (
  InternetColorID INT NOT NULL AUTO_INCREMENT,
  ColorCode INT NOT NULL,
  ColorName VARCHAR(50),
  DateAdded DATETIME NOT NULL,
  DateModified DATETIME NOT NULL,
  PRIMARY KEY (ColorCode),
  UNIQUE KEY (InternetColorID)
);

CREATE TABLE InternetLog (
  InternetLogID INT NOT NULL AUTO_INCREMENT,
  CountryID TINYINT UNSIGNED,
  RFDate DATETIME,
  MediaCode INT,
  TimeStart INT,
  TimeEnd INT,
  PageNumber INT,
  InternetBodyCode INT,
  Tipology VARCHAR(50),
  RealCost DECIMAL(19,4),
  Wide DOUBLE,
  PageType INT,
  Length DOUBLE,
  ClassCode VARCHAR(300),
  Pages INT,
  Measure VARCHAR(300),
  ColorCode INT,
  ProductID INT,
  ProdVersionID INT NOT NULL,
  CategoryID INT,
  SubSectorID INT,
  SectorID INT,
  BrandID INT,
  AdvertiserID INT,
  ImageName VARCHAR(50),
  AgencyID INT,
  DateAdded DATETIME NOT NULL,
  DateModified DATETIME NOT NULL,
  PRIMARY KEY (InternetLogID)
);

CREATE TABLE NewCommercialLog (
  NewCommercialLogID BIGINT NOT NULL AUTO_INCREMENT,
  CountryID TINYINT UNSIGNED,
  RFDate DATETIME NOT NULL,
  TimeStart INT,
  TimeEnd INT,
  MediaCode INT,
  MediaType VARCHAR(100),
  ProductID INT,
  CategoryID INT,
  SectorID INT,
  SubSectorID INT,
  BrandID INT,
  AdvertiserID INT,
  VideoAudioImage VARCHAR(300),
  DateAdded DATETIME NOT NULL,
  DateModified DATETIME NOT NULL,
  PRIMARY KEY (NewCommercialLogID)
);

CREATE TABLE NewsLog (
  NewsLogID INT NOT NULL AUTO_INCREMENT,
  CountryID TINYINT UNSIGNED,
  RFDate DATETIME NOT NULL,
  MediaTypeCode TINYINT UNSIGNED,
  MediaCode INT,
  NewsTitle VARCHAR(300),
  NewsTypeCode TINYINT UNSIGNED,
  NewsTypeName VARCHAR(100),
  PageNumber INT,
  ColumnSize INT,
  InchesSize INT,
  RealCost DECIMAL(19,4),
  SectionCode INT,
  ProductID INT,
  CategoryID INT,
  SubSectorID INT,
  SectorID INT,
  NewsLink VARCHAR(300),
  NewsMediaType VARCHAR(100),
  CropPicture VARCHAR(50),
  FullPagePicture VARCHAR(50),
  PDFName VARCHAR(50),
  DateAdded DATETIME NOT NULL,
  DateModified DATETIME NOT NULL,
  PRIMARY KEY (NewsLogID)
);

CREATE TABLE OrderDetail (
  OrderDetailID INT NOT NULL AUTO_INCREMENT,
  OrderID INT,
  MediaTypeCode INT,
  ProductID INT,
  ProductName VARCHAR(500),
  ProdVersionID INT,
  ProdVersionName VARCHAR(500),
  Price DECIMAL(19,4),
  ShortVideo TINYINT(1) NOT NULL DEFAULT 0,
  ShortVideoFile VARCHAR(50),
  FullVideo TINYINT(1) NOT NULL DEFAULT 0,
  FullVideoFile VARCHAR(50),
  PressFile VARCHAR(50),
  OutDoorFile VARCHAR(50),
  RadioFile VARCHAR(50),
  CableFile VARCHAR(50),
  DateAdded DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  DateModified DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  InternetFile VARCHAR(50) DEFAULT '',
  RFDate DATETIME,
  PRIMARY KEY (OrderDetailID)
);

CREATE TABLE OutdoorLog (
  OutdoorLogID INT NOT NULL AUTO_INCREMENT,
  CountryID TINYINT UNSIGNED,
  RFDate DATETIME,
  MediaCode INT,
  TimeStart INT,
  TimeEnd INT,
  TimeStartFormatted VARCHAR(10),
  TimeEndFormatted VARCHAR(10),
  Size INT,
  Quality VARCHAR(50),
  RealCost DECIMAL(19,4),
  LatLong VARCHAR(50),
  NoOfAds INT,
  TotalAdsInThatLocation INT,
  TypeOfAds INT,
  VisibilityCode INT,
  VerificationDate DATETIME,
  VerificationDesc VARCHAR(50),
  CarrierCode INT,
  ProdVersionID INT,
  ProductID INT,
  CategoryID INT,
  SubSectorID INT,
  SectorID INT,
  BrandID INT,
  AdvertiserID INT,
  AgencyID INT,
  BetweenAvenue VARCHAR(300),
  PhotoCode INT,
  DateAdded DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  DateModified DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  PRIMARY KEY (OutdoorLogID)
);

CREATE TABLE PlanningLog (
  PlanningLogID INT NOT NULL AUTO_INCREMENT,
  MediaCode INT,
  Billboardstype VARCHAR(500),
  Carriers VARCHAR(500),
  DateAdded DATETIME NOT NULL,
  DateModified DATETIME NOT NULL,
  PRIMARY KEY (PlanningLogID)
);

CREATE TABLE PressBody (
  PressBodyID INT NOT NULL AUTO_INCREMENT,
  PressBodyCode INT NOT NULL,
  PressBodyName VARCHAR(200),
  DateAdded DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  DateModified DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  PRIMARY KEY (PressBodyCode),
  UNIQUE KEY (PressBodyID)
);

CREATE TABLE PressColor (
  PressColorID INT NOT NULL AUTO_INCREMENT,
  ColorCode INT NOT NULL,
  ColorName VARCHAR(50),
  DateAdded DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  DateModified DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  PRIMARY KEY (ColorCode),
  UNIQUE KEY (PressColorID)
);

CREATE TABLE PressLog (
  PressLogID INT NOT NULL AUTO_INCREMENT,
  CountryID TINYINT UNSIGNED,
  RFDate DATETIME,
  MediaCode INT,
  TimeStart INT,
  TimeEnd INT,
  TimeStartFormatted VARCHAR(10),
  TimeEndFormatted VARCHAR(10),
  PageNumber INT,
  PressBodyCode INT,
  Tipology VARCHAR(50),
  RealCost DECIMAL(19,4),
  Wide DOUBLE,
  PageType INT,
  Length DOUBLE,
  ClassCode VARCHAR(300),
  Pages INT,
  Measure VARCHAR(300),
  ColorCode INT,
  ProductID INT,
  ProdVersionID INT NOT NULL,
  CategoryID INT,
  SubSectorID INT,
  SectorID INT,
  BrandID INT,
  AdvertiserID INT,
  AgencyID INT,
  DateAdded DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  DateModified DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  PRIMARY KEY (PressLogID)
);

CREATE TABLE ProdVersion (
  ProdVersionID INT NOT NULL AUTO_INCREMENT,
  ProdVersionCode INT NOT NULL,
  ProdVersionName VARCHAR(255),
  BrandID INT,
  ProductID INT,
  FullVideo TINYINT(1) NOT NULL DEFAULT 0,
  ShortVideo TINYINT(1) NOT NULL DEFAULT 0,
  FullVideoFile VARCHAR(100),
  ShortVideoFile VARCHAR(100),
  PressFile VARCHAR(50),
  OutDoorFile VARCHAR(50),
  RadioFile VARCHAR(50),
  CableFile VARCHAR(50),
  PricePerSecond DOUBLE NOT NULL DEFAULT 0,
  Duration INT NOT NULL DEFAULT 0,
  MediaType VARCHAR(5),
  DateAdded DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  DateModified DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  DateAdded_TV DATETIME,
  DateAdded_RD DATETIME,
  DateAdded_CB DATETIME,
  DateAdded_PR DATETIME,
  DateAdded_OD DATETIME,
  DateAdded_NS DATETIME,
  DateAdded_IN DATETIME,
  InternetFile VARCHAR(50),
  PRIMARY KEY (ProdVersionID)
);

CREATE TABLE Product (
  ProductID INT NOT NULL AUTO_INCREMENT,
  ProductCode INT NOT NULL,
  ProductName VARCHAR(255),
  BrandID INT,
  MediaType VARCHAR(5),
  DateAdded DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  DateModified DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  DateAdded_TV DATETIME,
  DateAdded_RD DATETIME,
  DateAdded_CB DATETIME,
  DateAdded_PR DATETIME,
  DateAdded_OD DATETIME,
  DateAdded_NS DATETIME,
  DateAdded_IN DATETIME,
  PRIMARY KEY (ProductID)
);

CREATE TABLE Program (
  ProgramID INT NOT NULL AUTO_INCREMENT,
  ProgramCode INT NOT NULL,
  ProgramName VARCHAR(255),
  MediaCode INT,
  TV TINYINT(1) NOT NULL DEFAULT 0,
  RD TINYINT(1) NOT NULL DEFAULT 0,
  CB TINYINT(1) NOT NULL DEFAULT 0,
  DateAdded DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  DateModified DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  PRIMARY KEY (ProgramCode),
  UNIQUE KEY (ProgramID)
);

CREATE TABLE Sector (
  SectorID INT NOT NULL AUTO_INCREMENT,
  SectorCode INT NOT NULL,
  SectorName VARCHAR(500),
  MediaType VARCHAR(5),
  TV TINYINT(1) NOT NULL DEFAULT 0,
  RD TINYINT(1) NOT NULL DEFAULT 0,
  CB TINYINT(1) NOT NULL DEFAULT 0,
  PR TINYINT(1) NOT NULL DEFAULT 0,
  OD TINYINT(1) NOT NULL DEFAULT 0,
  NS TINYINT(1) NOT NULL DEFAULT 0,
  DateAdded DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  DateModified DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  `IN` TINYINT(1) NOT NULL DEFAULT 0,
  PRIMARY KEY (SectorID)
);

CREATE TABLE SiteUser (
  UserID CHAR(36) NOT NULL,
  SiteUserID INT NOT NULL AUTO_INCREMENT,
  UserName VARCHAR(50),
  CountryID TINYINT UNSIGNED,
  CompanyCode INT,
  ScreenName VARCHAR(50),
  Email VARCHAR(100),
  Cell VARCHAR(20),
  FullName VARCHAR(100),
  Photo VARCHAR(50) NOT NULL DEFAULT 'noimage.png',
  UnlockCode VARCHAR(6),
  Active TINYINT(1) NOT NULL DEFAULT 0,
  ValidFrom DATETIME,
  ValidTo DATETIME,
  BalanceAmount DECIMAL(19,4) NOT NULL DEFAULT 0,
  PromotionCode VARCHAR(15),
  ReferralCode VARCHAR(15),
  ReferralType CHAR(1) DEFAULT 'P',
  RefUserId INT,
  DateAdded DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  DateModified DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  IsLoggedIn TINYINT(1) DEFAULT 0,
  PRIMARY KEY (SiteUserID)
);

CREATE TABLE SubSector (
  SubSectorID INT NOT NULL AUTO_INCREMENT,
  SubSectorCode INT NOT NULL,
  SubSectorName VARCHAR(500),
  SectorID INT,
  MediaType VARCHAR(5),
  TV TINYINT(1) NOT NULL DEFAULT 0,
  RD TINYINT(1) NOT NULL DEFAULT 0,
  CB TINYINT(1) NOT NULL DEFAULT 0,
  PR TINYINT(1) NOT NULL DEFAULT 0,
  OD TINYINT(1) NOT NULL DEFAULT 0,
  NS TINYINT(1) NOT NULL DEFAULT 0,
  DateAdded DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  DateModified DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  `IN` TINYINT(1) NOT NULL DEFAULT 0,
  PRIMARY KEY (SubSectorID)
);

CREATE TABLE tblNewsAlert (
  ID INT NOT NULL AUTO_INCREMENT,
  MediaCode INT,
  RFDate DATETIME,
  MediaDescription VARCHAR(250),
  SectionCode INT,
  SectionDescription VARCHAR(250),
  PageorHour VARCHAR(250),
  Duration VARCHAR(250),
  Advertiser VARCHAR(250),
  Title VARCHAR(250),
  Calification VARCHAR(250),
  Important LONGTEXT,
  NewsSummary LONGTEXT,
  OthersBrandsDnvolved VARCHAR(250),
  OthersPeoplesInvolved VARCHAR(250),
  Link VARCHAR(250),
  ImageAudioVideoName VARCHAR(250),
  News LONGTEXT,
  Company VARCHAR(1000),
  PRIMARY KEY (ID)
);

CREATE TABLE tblSearchAll (
  ID INT NOT NULL AUTO_INCREMENT,
  SiteUserID INT NOT NULL,
  MediaType VARCHAR(50) NOT NULL,
  TVChannels LONGTEXT,
  RadioChannels LONGTEXT,
  CableChannels LONGTEXT,
  PressMedia LONGTEXT,
  InternetMedia LONGTEXT,
  Sector VARCHAR(50),
  SubSector VARCHAR(50),
  Category VARCHAR(50),
  Advertiser VARCHAR(50),
  Agency VARCHAR(50),
  Product VARCHAR(350),
  Iscategory TINYINT(1),
  IsProduct TINYINT(1),
  IsAdvertiser TINYINT(1),
  Layout VARCHAR(350) NOT NULL,
  PRIMARY KEY (ID)
);

CREATE TABLE tblTrafficLog (
  TrafficLogID INT NOT NULL AUTO_INCREMENT,
  MediaCode VARCHAR(500),
  Monday VARCHAR(500),
  Tuesday VARCHAR(500),
  Wednesday VARCHAR(500),
  Thursday VARCHAR(500),
  Friday VARCHAR(500),
  Saturday VARCHAR(500),
  Sunday VARCHAR(500),
  DateAdded DATETIME,
  DateModified DATETIME,
  PRIMARY KEY (TrafficLogID)
);

CREATE TABLE TypeOfBuy (
  TypeOfBuyID INT NOT NULL AUTO_INCREMENT,
  TypeOfBuyCode INT NOT NULL,
  TypeOfBuyName VARCHAR(255),
  DateAdded DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  DateModified DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  PRIMARY KEY (TypeOfBuyCode),
  UNIQUE KEY (TypeOfBuyID)
);

CREATE TABLE UserModule (
  UserModuleID INT NOT NULL AUTO_INCREMENT,
  UserID INT,
  ModuleID INT,
  DateAdded DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  DateModified DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  PRIMARY KEY (UserModuleID)
);

-- Tables whose generated class is missing: columns from the controllers' Insert/Update signatures
-- and the code's uses of their columns.
CREATE TABLE Medium (
  MediaID INT NOT NULL AUTO_INCREMENT,
  MediaCode INT NOT NULL,
  MediaName VARCHAR(255),
  MediaTypeCode INT,
  ParentMediaID INT,
  DateAdded DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  DateModified DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  PRIMARY KEY (MediaCode),
  UNIQUE KEY (MediaID)
);

CREATE TABLE MediaType (
  MediaTypeCode INT NOT NULL,
  MediaTypeName VARCHAR(50),
  PRIMARY KEY (MediaTypeCode)
);

CREATE TABLE CountryMedia (
  CountryID TINYINT UNSIGNED NOT NULL,
  MediaTypeCode INT NOT NULL,
  PRIMARY KEY (CountryID, MediaTypeCode)
);

CREATE TABLE Visibility (
  VisibilityID INT NOT NULL AUTO_INCREMENT,
  VisibilityCode INT NOT NULL,
  VisibilityName VARCHAR(100),
  DateAdded DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  DateModified DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  PRIMARY KEY (VisibilityCode),
  UNIQUE KEY (VisibilityID)
);

CREATE TABLE NewsSection (
  SectionID INT NOT NULL AUTO_INCREMENT,
  SectionCode INT NOT NULL,
  SectionName VARCHAR(300),
  DateAdded DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  DateModified DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  PRIMARY KEY (SectionCode),
  UNIQUE KEY (SectionID)
);

CREATE TABLE NewsTemplate (
  TemplateID INT NOT NULL AUTO_INCREMENT,
  TemplateName VARCHAR(100),
  Picture1 VARCHAR(100),
  Picture2 VARCHAR(100),
  Picture3 VARCHAR(100),
  DateAdded DATETIME DEFAULT CURRENT_TIMESTAMP,
  DateModified DATETIME DEFAULT CURRENT_TIMESTAMP,
  PRIMARY KEY (TemplateID)
);

CREATE TABLE `Order` (
  OrderID INT NOT NULL AUTO_INCREMENT,
  SiteUserID INT,
  CompanyCode INT,
  OrderStatus TINYINT UNSIGNED,
  OrderTotal DECIMAL(19,4) NOT NULL DEFAULT 0,
  CompanyUnlimitedCredits TINYINT(1) NOT NULL DEFAULT 0,
  PricePerSecondOnOrder DECIMAL(19,4),
  DateAdded DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  DateModified DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  PRIMARY KEY (OrderID)
);

CREATE TABLE Module (
  ModuleID INT NOT NULL AUTO_INCREMENT,
  ModuleName VARCHAR(100),
  PRIMARY KEY (ModuleID)
);

CREATE TABLE CompanyModule (
  CompanyModuleID INT NOT NULL AUTO_INCREMENT,
  CompanyCode INT,
  ModuleID INT,
  DateAdded DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  DateModified DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  PRIMARY KEY (CompanyModuleID)
);

CREATE TABLE CompanyCategory (
  CompanyCategoryID INT NOT NULL AUTO_INCREMENT,
  CompanyCode INT,
  CategoryCode INT NOT NULL,
  DateAdded DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  DateModified DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  PRIMARY KEY (CompanyCategoryID)
);

CREATE TABLE DDLEvents (
  Id BIGINT NOT NULL AUTO_INCREMENT,
  EventDate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  EventType VARCHAR(64),
  EventDDL LONGTEXT,
  EventXML LONGTEXT,
  DatabaseName VARCHAR(255),
  SchemaName VARCHAR(255),
  ObjectName VARCHAR(255),
  HostName VARCHAR(64),
  IPAddress VARCHAR(32),
  ProgramName VARCHAR(255),
  LoginName VARCHAR(255),
  MovedtoLive TINYINT(1) NOT NULL DEFAULT 0,
  PRIMARY KEY (Id)
);

CREATE TABLE tblComment (
  ID INT NOT NULL AUTO_INCREMENT,
  NewsID INT,
  Comments LONGTEXT,
  RFDate DATETIME,
  UserID INT,
  PRIMARY KEY (ID)
);

CREATE TABLE tblContactUs (
  ID INT NOT NULL AUTO_INCREMENT,
  ContactUsText LONGTEXT,
  DateAdded DATETIME DEFAULT CURRENT_TIMESTAMP,
  PRIMARY KEY (ID)
);

CREATE TABLE tblPendingNews (
  ID INT NOT NULL AUTO_INCREMENT,
  UserID INT NOT NULL,
  NewsID BIGINT NOT NULL,
  CompanyName VARCHAR(1000),
  PRIMARY KEY (ID)
);

-- Membership and roles (read by the sign-in stand-in), with the usual column names.
CREATE TABLE aspnet_Applications (
  ApplicationName VARCHAR(256) NOT NULL,
  LoweredApplicationName VARCHAR(256) NOT NULL,
  ApplicationId CHAR(36) NOT NULL DEFAULT (UUID()),
  Description VARCHAR(256),
  PRIMARY KEY (ApplicationId),
  UNIQUE KEY (LoweredApplicationName)
);

CREATE TABLE aspnet_Users (
  ApplicationId CHAR(36) NOT NULL,
  UserId CHAR(36) NOT NULL DEFAULT (UUID()),
  UserName VARCHAR(256) NOT NULL,
  LoweredUserName VARCHAR(256) NOT NULL,
  MobileAlias VARCHAR(16),
  IsAnonymous TINYINT(1) NOT NULL DEFAULT 0,
  LastActivityDate DATETIME NOT NULL,
  PRIMARY KEY (UserId),
  UNIQUE KEY (ApplicationId, LoweredUserName)
);

CREATE TABLE aspnet_Membership (
  ApplicationId CHAR(36) NOT NULL,
  UserId CHAR(36) NOT NULL,
  Password VARCHAR(128) NOT NULL,
  PasswordFormat INT NOT NULL DEFAULT 0,
  PasswordSalt VARCHAR(128) NOT NULL,
  MobilePIN VARCHAR(16),
  Email VARCHAR(256),
  LoweredEmail VARCHAR(256),
  PasswordQuestion VARCHAR(256),
  PasswordAnswer VARCHAR(128),
  IsApproved TINYINT(1) NOT NULL,
  IsLockedOut TINYINT(1) NOT NULL,
  CreateDate DATETIME NOT NULL,
  LastLoginDate DATETIME NOT NULL,
  LastPasswordChangedDate DATETIME NOT NULL,
  LastLockoutDate DATETIME NOT NULL,
  FailedPasswordAttemptCount INT NOT NULL,
  FailedPasswordAttemptWindowStart DATETIME NOT NULL,
  FailedPasswordAnswerAttemptCount INT NOT NULL,
  FailedPasswordAnswerAttemptWindowStart DATETIME NOT NULL,
  Comment LONGTEXT,
  PRIMARY KEY (UserId)
);

CREATE TABLE aspnet_Roles (
  ApplicationId CHAR(36) NOT NULL,
  RoleId CHAR(36) NOT NULL DEFAULT (UUID()),
  RoleName VARCHAR(256) NOT NULL,
  LoweredRoleName VARCHAR(256) NOT NULL,
  Description VARCHAR(256),
  PRIMARY KEY (RoleId),
  UNIQUE KEY (ApplicationId, LoweredRoleName)
);

CREATE TABLE aspnet_UsersInRoles (
  UserId CHAR(36) NOT NULL,
  RoleId CHAR(36) NOT NULL,
  PRIMARY KEY (UserId, RoleId)
);

-- Views: the columns their generated classes declare (vSiteUser, vOrder, vProgram and the
-- vw_aspnet_MembershipUsers view have no class: the columns the code reads).
CREATE VIEW vw_aspnet_Applications AS
SELECT ApplicationName, LoweredApplicationName, ApplicationId, Description FROM aspnet_Applications;

CREATE VIEW vw_aspnet_Roles AS
SELECT ApplicationId, RoleId, RoleName, LoweredRoleName, Description FROM aspnet_Roles;

CREATE VIEW vw_aspnet_MembershipUsers AS
SELECT m.UserId, m.PasswordFormat, m.MobilePIN, m.Email, m.LoweredEmail, m.PasswordQuestion, m.PasswordAnswer,
  m.IsApproved, m.IsLockedOut, m.CreateDate, m.LastLoginDate, m.LastPasswordChangedDate, m.LastLockoutDate,
  m.FailedPasswordAttemptCount, m.FailedPasswordAttemptWindowStart, m.FailedPasswordAnswerAttemptCount,
  m.FailedPasswordAnswerAttemptWindowStart, m.Comment, u.ApplicationId, u.UserName, u.MobileAlias, u.IsAnonymous,
  u.LastActivityDate
FROM aspnet_Membership m INNER JOIN aspnet_Users u ON u.UserId = m.UserId;

CREATE VIEW vSiteUser AS
SELECT su.UserID, su.SiteUserID, su.UserName, su.CountryID, su.CompanyCode, su.ScreenName, su.Email, su.Cell,
  su.FullName, su.Photo, su.UnlockCode, su.Active, su.ValidFrom, su.ValidTo, su.BalanceAmount, su.PromotionCode,
  su.ReferralCode, su.ReferralType, su.RefUserId, su.DateAdded, su.DateModified, su.IsLoggedIn,
  m.Password, r.RoleName, c.CompanyName, co.Active AS UserCountryActive
FROM SiteUser su
  LEFT JOIN aspnet_Membership m ON m.UserId = su.UserID
  LEFT JOIN aspnet_UsersInRoles ur ON ur.UserId = su.UserID
  LEFT JOIN aspnet_Roles r ON r.RoleId = ur.RoleId
  LEFT JOIN Company c ON c.CompanyCode = su.CompanyCode
  LEFT JOIN Country co ON co.CountryID = su.CountryID;

CREATE VIEW vOrder AS
SELECT o.OrderID, o.SiteUserID, o.CompanyCode, o.OrderStatus, o.OrderTotal, o.CompanyUnlimitedCredits,
  o.PricePerSecondOnOrder, o.DateAdded, o.DateModified, su.UserName, su.FullName, su.Email, c.CompanyName
FROM `Order` o
  LEFT JOIN SiteUser su ON su.SiteUserID = o.SiteUserID
  LEFT JOIN Company c ON c.CompanyCode = o.CompanyCode;

CREATE VIEW vOrderDetail AS
SELECT su.UserName, o.CompanyCode, su.Email, su.FullName, o.SiteUserID, o.OrderStatus, o.OrderTotal,
  o.DateAdded AS OrderDate, od.OrderDetailID, od.OrderID, od.MediaTypeCode, od.ProductID, od.ProductName,
  od.ProdVersionID, od.ProdVersionName, od.Price, od.ShortVideo, od.ShortVideoFile, od.FullVideo, od.FullVideoFile,
  od.PressFile, od.OutDoorFile, od.DateAdded, od.DateModified, c.CompanyName, od.RadioFile, od.CableFile,
  mt.MediaTypeName, od.InternetFile, od.RFDate
FROM OrderDetail od
  INNER JOIN `Order` o ON o.OrderID = od.OrderID
  LEFT JOIN SiteUser su ON su.SiteUserID = o.SiteUserID
  LEFT JOIN Company c ON c.CompanyCode = o.CompanyCode
  LEFT JOIN MediaType mt ON mt.MediaTypeCode = od.MediaTypeCode;

CREATE VIEW vProgram AS
SELECT pg.ProgramID, pg.ProgramCode, pg.ProgramName, pg.MediaCode, pg.TV, pg.RD, pg.CB, pg.DateAdded,
  pg.DateModified, m.MediaName
FROM Program pg LEFT JOIN Medium m ON m.MediaCode = pg.MediaCode;

CREATE VIEW vSector AS
SELECT s.SectorID, s.SectorCode, s.SectorName, s.MediaType, s.TV, s.RD, s.CB, s.PR, s.OD, s.NS,
  ss.SubSectorID, ss.SubSectorCode, ss.SubSectorName
FROM Sector s LEFT JOIN SubSector ss ON ss.SectorID = s.SectorID;

CREATE VIEW vCategory AS
SELECT c.CategoryID, c.CategoryCode, c.CategoryName, c.DateAdded, c.DateModified, ss.SubSectorName, s.SectorName,
  c.TV, c.RD, c.CB, c.PR, c.OD, c.NS, s.SectorID, ss.SubSectorID, s.SectorCode, ss.SubSectorCode, c.MediaType
FROM Category c
  LEFT JOIN SubSector ss ON ss.SubSectorID = c.SubSectorID
  LEFT JOIN Sector s ON s.SectorID = ss.SectorID;

CREATE VIEW vProduct AS
SELECT b.BrandID, b.BrandCode, b.BrandName, p.ProductID, p.ProductCode, p.ProductName, p.MediaType, p.DateAdded,
  p.DateModified, p.DateAdded_TV, p.DateAdded_RD, p.DateAdded_CB, p.DateAdded_PR, p.DateAdded_OD, p.DateAdded_NS
FROM Product p LEFT JOIN Brand b ON b.BrandID = p.BrandID;

CREATE VIEW vProdVersion AS
SELECT b.BrandID, b.BrandCode, b.BrandName, p.ProductID, p.ProductCode, p.ProductName, v.ProdVersionID,
  v.ProdVersionCode, v.ProdVersionName, v.FullVideo, v.ShortVideo, v.FullVideoFile, v.ShortVideoFile, v.PressFile,
  v.OutDoorFile, v.RadioFile, v.CableFile, v.PricePerSecond, v.Duration, v.MediaType, v.DateAdded, v.DateModified,
  v.DateAdded_TV, v.DateAdded_RD, v.DateAdded_CB, v.DateAdded_PR, v.DateAdded_OD, v.DateAdded_NS
FROM ProdVersion v
  LEFT JOIN Product p ON p.ProductID = v.ProductID
  LEFT JOIN Brand b ON b.BrandID = v.BrandID;

CREATE VIEW vCommercialLog AS
SELECT l.CommercialLogID, l.CountryID, l.RFDate, l.TimeStart, l.TimeEnd, l.TimeStartFormatted, l.TimeEndFormatted,
  l.Duration, l.Typology, l.NominalCost, l.RealCost, l.EquivalentCost, l.PositionInBreak, l.NumberOfSpotsInBreak,
  l.TypeOfSpot, l.TypeOfBuyCode, l.MediaCode, l.ProgramCode, l.ProductID, l.ProdVersionID, l.CategoryID, l.SectorID,
  l.SubSectorID, l.SubSector2ID, l.BrandID, l.AdvertiserID, l.AgencyID, l.DateAdded, l.DateModified,
  a.AdvertiserCode, a.AdvertiserName, ag.AgencyName, p.ProductCode, p.ProductName, pg.ProgramName, m.MediaName,
  mt.MediaTypeCode, mt.MediaTypeName, v.ProdVersionCode, v.ProdVersionName, tb.TypeOfBuyName, ag.AgencyCode,
  s.SectorCode, s.SectorName, ss.SubSectorCode, ss.SubSectorName, b.BrandCode, b.BrandName, c.CategoryCode,
  c.CategoryName, v.FullVideo, v.ShortVideo, v.FullVideoFile, v.ShortVideoFile, v.PressFile, v.OutDoorFile,
  v.RadioFile, v.CableFile
FROM CommercialLog l
  LEFT JOIN Advertiser a ON a.AdvertiserID = l.AdvertiserID
  LEFT JOIN Agency ag ON ag.AgencyID = l.AgencyID
  LEFT JOIN Product p ON p.ProductID = l.ProductID
  LEFT JOIN Program pg ON pg.ProgramCode = l.ProgramCode
  LEFT JOIN Medium m ON m.MediaCode = l.MediaCode
  LEFT JOIN MediaType mt ON mt.MediaTypeCode = m.MediaTypeCode
  LEFT JOIN ProdVersion v ON v.ProdVersionID = l.ProdVersionID
  LEFT JOIN TypeOfBuy tb ON tb.TypeOfBuyCode = l.TypeOfBuyCode
  LEFT JOIN Sector s ON s.SectorID = l.SectorID
  LEFT JOIN SubSector ss ON ss.SubSectorID = l.SubSectorID
  LEFT JOIN Brand b ON b.BrandID = l.BrandID
  LEFT JOIN Category c ON c.CategoryID = l.CategoryID;

CREATE VIEW vPressLog AS
SELECT mt.MediaTypeName, m.MediaName, m.MediaTypeCode, l.PressLogID, l.CountryID, l.RFDate, l.MediaCode, l.TimeStart,
  l.TimeEnd, l.TimeStartFormatted, l.TimeEndFormatted, l.PageNumber, l.PressBodyCode, l.Tipology, l.RealCost, l.Wide,
  l.PageType, l.Length, l.ClassCode, l.Pages, l.Measure, l.ColorCode, l.ProductID, l.ProdVersionID, l.CategoryID,
  l.SubSectorID, l.SectorID, l.BrandID, l.AdvertiserID, l.AgencyID, l.DateAdded, l.DateModified,
  b.BrandCode, b.BrandName, p.ProductCode, p.ProductName, v.ProdVersionCode, v.ProdVersionName, s.SectorCode,
  s.SectorName, ss.SubSectorCode, ss.SubSectorName, c.CategoryCode, c.CategoryName, ag.AgencyCode, ag.AgencyName,
  a.AdvertiserCode, a.AdvertiserName, pc.ColorName, pb.PressBodyName
FROM PressLog l
  LEFT JOIN Medium m ON m.MediaCode = l.MediaCode
  LEFT JOIN MediaType mt ON mt.MediaTypeCode = m.MediaTypeCode
  LEFT JOIN Brand b ON b.BrandID = l.BrandID
  LEFT JOIN Product p ON p.ProductID = l.ProductID
  LEFT JOIN ProdVersion v ON v.ProdVersionID = l.ProdVersionID
  LEFT JOIN Sector s ON s.SectorID = l.SectorID
  LEFT JOIN SubSector ss ON ss.SubSectorID = l.SubSectorID
  LEFT JOIN Category c ON c.CategoryID = l.CategoryID
  LEFT JOIN Agency ag ON ag.AgencyID = l.AgencyID
  LEFT JOIN Advertiser a ON a.AdvertiserID = l.AdvertiserID
  LEFT JOIN PressColor pc ON pc.ColorCode = l.ColorCode
  LEFT JOIN PressBody pb ON pb.PressBodyCode = l.PressBodyCode;

CREATE VIEW vInternetLog AS
SELECT mt.MediaTypeName, m.MediaName, m.MediaTypeCode, l.InternetLogID, l.CountryID, l.RFDate, l.MediaCode,
  l.TimeStart, l.TimeEnd, l.PageNumber, l.InternetBodyCode, l.Tipology, l.RealCost, l.Wide, l.PageType, l.Length,
  l.ClassCode, l.Pages, l.Measure, l.ColorCode, l.ProductID, l.ProdVersionID, l.CategoryID, l.SubSectorID, l.SectorID,
  l.BrandID, l.AdvertiserID, l.ImageName, l.AgencyID, l.DateAdded, l.DateModified,
  b.BrandCode, b.BrandName, p.ProductCode, p.ProductName, v.ProdVersionCode, v.ProdVersionName, s.SectorCode,
  s.SectorName, ss.SubSectorCode, ss.SubSectorName, c.CategoryCode, c.CategoryName, ag.AgencyCode, ag.AgencyName,
  a.AdvertiserCode, a.AdvertiserName, ic.ColorName, ib.InternetBodyName
FROM InternetLog l
  LEFT JOIN Medium m ON m.MediaCode = l.MediaCode
  LEFT JOIN MediaType mt ON mt.MediaTypeCode = m.MediaTypeCode
  LEFT JOIN Brand b ON b.BrandID = l.BrandID
  LEFT JOIN Product p ON p.ProductID = l.ProductID
  LEFT JOIN ProdVersion v ON v.ProdVersionID = l.ProdVersionID
  LEFT JOIN Sector s ON s.SectorID = l.SectorID
  LEFT JOIN SubSector ss ON ss.SubSectorID = l.SubSectorID
  LEFT JOIN Category c ON c.CategoryID = l.CategoryID
  LEFT JOIN Agency ag ON ag.AgencyID = l.AgencyID
  LEFT JOIN Advertiser a ON a.AdvertiserID = l.AdvertiserID
  LEFT JOIN InternetColor ic ON ic.ColorCode = l.ColorCode
  LEFT JOIN InternetBody ib ON ib.InternetBodyCode = l.InternetBodyCode;

CREATE VIEW vOutDoorLog AS
SELECT l.OutdoorLogID, l.CountryID, l.RFDate, l.MediaCode, l.TimeStart, l.TimeEnd, l.TimeStartFormatted,
  l.TimeEndFormatted, l.Size, l.Quality, l.RealCost, l.LatLong, l.NoOfAds, l.TotalAdsInThatLocation, l.TypeOfAds,
  l.VisibilityCode, l.VerificationDate, l.VerificationDesc, l.CarrierCode, l.ProdVersionID, l.ProductID, l.CategoryID,
  l.SubSectorID, l.SectorID, l.BrandID, l.AdvertiserID, l.AgencyID, l.BetweenAvenue, l.PhotoCode, l.DateAdded,
  l.DateModified, b.BrandCode, b.BrandName, p.ProductCode, p.ProductName, v.ProdVersionCode, v.ProdVersionName,
  s.SectorCode, s.SectorName, ss.SubSectorCode, ss.SubSectorName, c.CategoryCode, c.CategoryName, mt.MediaTypeName,
  mt.MediaTypeCode, m.MediaName, a.AdvertiserCode, a.AdvertiserName, ag.AgencyCode, ag.AgencyName, cr.CarrierName,
  vi.VisibilityName
FROM OutdoorLog l
  LEFT JOIN Medium m ON m.MediaCode = l.MediaCode
  LEFT JOIN MediaType mt ON mt.MediaTypeCode = m.MediaTypeCode
  LEFT JOIN Brand b ON b.BrandID = l.BrandID
  LEFT JOIN Product p ON p.ProductID = l.ProductID
  LEFT JOIN ProdVersion v ON v.ProdVersionID = l.ProdVersionID
  LEFT JOIN Sector s ON s.SectorID = l.SectorID
  LEFT JOIN SubSector ss ON ss.SubSectorID = l.SubSectorID
  LEFT JOIN Category c ON c.CategoryID = l.CategoryID
  LEFT JOIN Agency ag ON ag.AgencyID = l.AgencyID
  LEFT JOIN Advertiser a ON a.AdvertiserID = l.AdvertiserID
  LEFT JOIN Carrier cr ON cr.CarrierCode = l.CarrierCode
  LEFT JOIN Visibility vi ON vi.VisibilityCode = l.VisibilityCode;

CREATE VIEW vNewsLog AS
SELECT l.NewsLogID, l.CountryID, l.RFDate, l.MediaTypeCode, l.MediaCode, l.NewsTitle, l.NewsTypeCode, l.NewsTypeName,
  l.PageNumber, l.ColumnSize, l.InchesSize, l.RealCost, l.SectionCode, l.ProductID, l.CategoryID, l.SubSectorID,
  l.SectorID, l.NewsLink, l.NewsMediaType, l.CropPicture, l.FullPagePicture, l.PDFName, l.DateAdded, l.DateModified,
  s.SectorCode, s.SectorName, ss.SubSectorCode, ss.SubSectorName, m.MediaName, mt.MediaTypeName, c.CategoryCode,
  c.CategoryName, ns.SectionName, p.ProductCode, p.ProductName
FROM NewsLog l
  LEFT JOIN Sector s ON s.SectorID = l.SectorID
  LEFT JOIN SubSector ss ON ss.SubSectorID = l.SubSectorID
  LEFT JOIN Medium m ON m.MediaCode = l.MediaCode
  LEFT JOIN MediaType mt ON mt.MediaTypeCode = l.MediaTypeCode
  LEFT JOIN Category c ON c.CategoryID = l.CategoryID
  LEFT JOIN NewsSection ns ON ns.SectionCode = l.SectionCode
  LEFT JOIN Product p ON p.ProductID = l.ProductID;

CREATE VIEW vTrafficLog AS
SELECT mt.MediaTypeName, m.MediaName, m.MediaTypeCode, t.TrafficLogID, t.MediaCode, t.Monday, t.Tuesday, t.Wednesday,
  t.Thursday, t.Friday, t.Saturday, t.Sunday, t.DateAdded, t.DateModified
FROM tblTrafficLog t
  LEFT JOIN Medium m ON m.MediaCode = t.MediaCode
  LEFT JOIN MediaType mt ON mt.MediaTypeCode = m.MediaTypeCode;

-- Tables only the procedures use: the login log (SiteUser_Insert/SiteUser_Detail) and the people named in a news alert.
CREATE TABLE SiteUserLoginLog (SiteUserLoginLogID INT AUTO_INCREMENT PRIMARY KEY, SiteUserID INT NOT NULL, IpAddress VARCHAR(50), LoginDate DATETIME NOT NULL);
CREATE TABLE OtherPeopleName (OtherPeopleNameID INT AUTO_INCREMENT PRIMARY KEY, NewsID INT NOT NULL, PeopleName VARCHAR(255) NOT NULL);

-- The rows that the lookup pages delete stay while log rows or lower levels of the lookup hierarchy refer to them
-- (the pages then say that related data exists). Outdoor carriers and press versions are left out: the uploads store
-- carrier codes with no Carrier row and version 0 for press rows without a version.
ALTER TABLE CommercialLog ADD FOREIGN KEY (TypeOfBuyCode) REFERENCES TypeOfBuy (TypeOfBuyCode), ADD FOREIGN KEY (MediaCode) REFERENCES Medium (MediaCode), ADD FOREIGN KEY (ProgramCode) REFERENCES Program (ProgramCode), ADD FOREIGN KEY (ProductID) REFERENCES Product (ProductID), ADD FOREIGN KEY (ProdVersionID) REFERENCES ProdVersion (ProdVersionID), ADD FOREIGN KEY (CategoryID) REFERENCES Category (CategoryID), ADD FOREIGN KEY (SectorID) REFERENCES Sector (SectorID), ADD FOREIGN KEY (SubSectorID) REFERENCES SubSector (SubSectorID), ADD FOREIGN KEY (BrandID) REFERENCES Brand (BrandID), ADD FOREIGN KEY (AdvertiserID) REFERENCES Advertiser (AdvertiserID), ADD FOREIGN KEY (AgencyID) REFERENCES Agency (AgencyID);
ALTER TABLE InternetLog ADD FOREIGN KEY (MediaCode) REFERENCES Medium (MediaCode), ADD FOREIGN KEY (ProductID) REFERENCES Product (ProductID), ADD FOREIGN KEY (ProdVersionID) REFERENCES ProdVersion (ProdVersionID), ADD FOREIGN KEY (CategoryID) REFERENCES Category (CategoryID), ADD FOREIGN KEY (SubSectorID) REFERENCES SubSector (SubSectorID), ADD FOREIGN KEY (SectorID) REFERENCES Sector (SectorID), ADD FOREIGN KEY (BrandID) REFERENCES Brand (BrandID), ADD FOREIGN KEY (AdvertiserID) REFERENCES Advertiser (AdvertiserID), ADD FOREIGN KEY (AgencyID) REFERENCES Agency (AgencyID);
ALTER TABLE NewCommercialLog ADD FOREIGN KEY (MediaCode) REFERENCES Medium (MediaCode), ADD FOREIGN KEY (ProductID) REFERENCES Product (ProductID), ADD FOREIGN KEY (CategoryID) REFERENCES Category (CategoryID), ADD FOREIGN KEY (SectorID) REFERENCES Sector (SectorID), ADD FOREIGN KEY (SubSectorID) REFERENCES SubSector (SubSectorID), ADD FOREIGN KEY (BrandID) REFERENCES Brand (BrandID), ADD FOREIGN KEY (AdvertiserID) REFERENCES Advertiser (AdvertiserID);
ALTER TABLE NewsLog ADD FOREIGN KEY (MediaCode) REFERENCES Medium (MediaCode), ADD FOREIGN KEY (ProductID) REFERENCES Product (ProductID), ADD FOREIGN KEY (CategoryID) REFERENCES Category (CategoryID), ADD FOREIGN KEY (SubSectorID) REFERENCES SubSector (SubSectorID), ADD FOREIGN KEY (SectorID) REFERENCES Sector (SectorID);
ALTER TABLE OutdoorLog ADD FOREIGN KEY (MediaCode) REFERENCES Medium (MediaCode), ADD FOREIGN KEY (VisibilityCode) REFERENCES Visibility (VisibilityCode), ADD FOREIGN KEY (ProdVersionID) REFERENCES ProdVersion (ProdVersionID), ADD FOREIGN KEY (ProductID) REFERENCES Product (ProductID), ADD FOREIGN KEY (CategoryID) REFERENCES Category (CategoryID), ADD FOREIGN KEY (SubSectorID) REFERENCES SubSector (SubSectorID), ADD FOREIGN KEY (SectorID) REFERENCES Sector (SectorID), ADD FOREIGN KEY (BrandID) REFERENCES Brand (BrandID), ADD FOREIGN KEY (AdvertiserID) REFERENCES Advertiser (AdvertiserID), ADD FOREIGN KEY (AgencyID) REFERENCES Agency (AgencyID);
ALTER TABLE PressLog ADD FOREIGN KEY (MediaCode) REFERENCES Medium (MediaCode), ADD FOREIGN KEY (PressBodyCode) REFERENCES PressBody (PressBodyCode), ADD FOREIGN KEY (ProductID) REFERENCES Product (ProductID), ADD FOREIGN KEY (CategoryID) REFERENCES Category (CategoryID), ADD FOREIGN KEY (SubSectorID) REFERENCES SubSector (SubSectorID), ADD FOREIGN KEY (SectorID) REFERENCES Sector (SectorID), ADD FOREIGN KEY (BrandID) REFERENCES Brand (BrandID), ADD FOREIGN KEY (AdvertiserID) REFERENCES Advertiser (AdvertiserID), ADD FOREIGN KEY (AgencyID) REFERENCES Agency (AgencyID);
ALTER TABLE PlanningLog ADD FOREIGN KEY (MediaCode) REFERENCES Medium (MediaCode);
ALTER TABLE Category ADD FOREIGN KEY (SubSectorID) REFERENCES SubSector (SubSectorID);
ALTER TABLE SubSector ADD FOREIGN KEY (SectorID) REFERENCES Sector (SectorID);
ALTER TABLE Product ADD FOREIGN KEY (BrandID) REFERENCES Brand (BrandID);
ALTER TABLE ProdVersion ADD FOREIGN KEY (ProductID) REFERENCES Product (ProductID), ADD FOREIGN KEY (BrandID) REFERENCES Brand (BrandID);
ALTER TABLE Program ADD FOREIGN KEY (MediaCode) REFERENCES Medium (MediaCode);
