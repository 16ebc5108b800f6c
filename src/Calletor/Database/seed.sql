-- Rows the code needs to start: the membership application and the roles the code names, the
-- media types and modules it gates on by code, the default country (web.config DefaultCountry=1)
-- and the countries of Enums.Countries, the price list read from AppSetting, and one company
-- for the first admin to belong to.
INSERT INTO aspnet_Applications (ApplicationName, LoweredApplicationName, ApplicationId, Description)
VALUES ('/', '/', '00000000-0000-0000-0000-000000000001', NULL);

INSERT INTO aspnet_Roles (ApplicationId, RoleId, RoleName, LoweredRoleName, Description) VALUES
('00000000-0000-0000-0000-000000000001', '00000000-0000-0000-0001-000000000001', 'admin', 'admin', NULL),
('00000000-0000-0000-0000-000000000001', '00000000-0000-0000-0001-000000000002', 'advanced user', 'advanced user', NULL),
('00000000-0000-0000-0000-000000000001', '00000000-0000-0000-0001-000000000003', 'company', 'company', NULL),
('00000000-0000-0000-0000-000000000001', '00000000-0000-0000-0001-000000000004', 'user', 'user', NULL);

-- Codes of Enums.MediaType (TV=1, RADIO=3, CABLE=5, PRESS=6, OUTDOOR=7, NEWS=8, INTERNET=9), and 10, the
-- outdoor filter's planning mode.
INSERT INTO MediaType (MediaTypeCode, MediaTypeName) VALUES
(1, 'TV'), (3, 'Radio'), (5, 'Cable'), (6, 'Press'), (7, 'Outdoor'), (8, 'News'), (9, 'Internet'), (10, 'Planning');

-- Module ids as the menus test them (1/3/5 TV, radio, cable; 6 press; 7 outdoor; 9 internet).
INSERT INTO Module (ModuleID, ModuleName) VALUES
(1, 'TV'), (3, 'Radio'), (5, 'Cable'), (6, 'Press'), (7, 'Outdoor'), (8, 'News'), (9, 'Internet'), (4, 'News Alert');

INSERT INTO Country (CountryID, TLD, CountryName, ISO2, Active) VALUES
(1, NULL, 'Default', NULL, 1),
(58, '.do', 'Dominican Republic', 'DO', 1),
(177, '.pr', 'Puerto Rico', 'PR', 1),
(218, '.tt', 'Trinidad and Tobago', 'TT', 1),
(231, '.ve', 'Venezuela', 'VE', 1);

INSERT INTO AppSetting (AppSettingID, MasterKey, KeyName, Value) VALUES (1, 'PricePerSecond', 'Price', '1');

INSERT INTO Company (CompanyCode, CompanyName, Active, ValidFrom, ValidTo) VALUES (1, 'CytaRen', 1, '2000-01-01', '2099-12-31');
