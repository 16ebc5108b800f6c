/*
 * Exposes SubSonic schema metadata for each Calletor table as static properties on a class that
 * holds no state. Callers read a property such as Schemas.Order to get column and key information
 * for that table without creating an instance. Each property names its table by the database name,
 * which is why several property names differ from the strings they pass.
 */
using SubSonic;

namespace Calletor {
	/// <summary>
	/// Container class for database tables
	/// </summary>
	public class Schemas {
	
		/// <summary>
		/// Each getter calls DataService.GetSchema on every access, using the literal table name
		/// and the "Calletor" provider. Any caching is left to SubSonic. The table strings repeat
		/// the values in Tables, so a renamed table must be changed in both places.
		/// </summary>
		public static TableSchema.Table Advertiser{get{return DataService.GetSchema("Advertiser","Calletor");}}
    
		public static TableSchema.Table Agency{get{return DataService.GetSchema("Agency","Calletor");}}
    
		public static TableSchema.Table AppSetting{get{return DataService.GetSchema("AppSetting","Calletor");}}
    
		/// <summary>
		/// The aspnet_ properties drop the underscore and, for most, a trailing s of the table
		/// name: AspnetApplication reads aspnet_Applications, while AspnetMembership reads
		/// aspnet_Membership unchanged.
		/// </summary>
		public static TableSchema.Table AspnetApplication{get{return DataService.GetSchema("aspnet_Applications","Calletor");}}
    
		public static TableSchema.Table AspnetMembership{get{return DataService.GetSchema("aspnet_Membership","Calletor");}}
    
		public static TableSchema.Table AspnetRole{get{return DataService.GetSchema("aspnet_Roles","Calletor");}}
    
		public static TableSchema.Table AspnetSchemaVersion{get{return DataService.GetSchema("aspnet_SchemaVersions","Calletor");}}
    
		public static TableSchema.Table AspnetUser{get{return DataService.GetSchema("aspnet_Users","Calletor");}}
    
		public static TableSchema.Table AspnetUsersInRole{get{return DataService.GetSchema("aspnet_UsersInRoles","Calletor");}}
    
		/// <summary>
		/// From here on the property and table names match, except where noted below.
		/// </summary>
		public static TableSchema.Table Brand{get{return DataService.GetSchema("Brand","Calletor");}}
    
		public static TableSchema.Table Carrier{get{return DataService.GetSchema("Carrier","Calletor");}}
    
		/// <summary>
		/// Category has a companion view, vCategory, listed in Views; that view has no property in
		/// this class.
		/// </summary>
		public static TableSchema.Table Category{get{return DataService.GetSchema("Category","Calletor");}}
    
		public static TableSchema.Table CommercialLog{get{return DataService.GetSchema("CommercialLog","Calletor");}}
    
		public static TableSchema.Table Company{get{return DataService.GetSchema("Company","Calletor");}}
    
		public static TableSchema.Table CompanyCategory{get{return DataService.GetSchema("CompanyCategory","Calletor");}}
    
		public static TableSchema.Table CompanyModule{get{return DataService.GetSchema("CompanyModule","Calletor");}}
    
		public static TableSchema.Table Country{get{return DataService.GetSchema("Country","Calletor");}}
    
		/// <summary>
		/// Singular property, plural table: CountryMedium reads the table CountryMedia, so the
		/// property name used as a table name would name a different table.
		/// </summary>
		public static TableSchema.Table CountryMedium{get{return DataService.GetSchema("CountryMedia","Calletor");}}
    
		/// <summary>
		/// DDLEvent reads the plural table DDLEvents.
		/// </summary>
		public static TableSchema.Table DDLEvent{get{return DataService.GetSchema("DDLEvents","Calletor");}}
    
		public static TableSchema.Table Invoice{get{return DataService.GetSchema("Invoice","Calletor");}}
    
		public static TableSchema.Table MediaType{get{return DataService.GetSchema("MediaType","Calletor");}}
    
		public static TableSchema.Table Medium{get{return DataService.GetSchema("Medium","Calletor");}}
    
		/// <summary>
		/// ModuleX reads the table Module; the property name carries an extra X that the table name
		/// lacks.
		/// </summary>
		public static TableSchema.Table ModuleX{get{return DataService.GetSchema("Module","Calletor");}}
    
		public static TableSchema.Table NewsLog{get{return DataService.GetSchema("NewsLog","Calletor");}}
    
		public static TableSchema.Table NewsSection{get{return DataService.GetSchema("NewsSection","Calletor");}}
    
		public static TableSchema.Table NewsTemplate{get{return DataService.GetSchema("NewsTemplate","Calletor");}}
    
		/// <summary>
		/// The table is named Order, the same word as the SQL keyword ORDER, so hand-written SQL
		/// against it has to quote the identifier.
		/// </summary>
		public static TableSchema.Table Order{get{return DataService.GetSchema("Order","Calletor");}}
    
		public static TableSchema.Table OrderDetail{get{return DataService.GetSchema("OrderDetail","Calletor");}}
    
		public static TableSchema.Table OutdoorLog{get{return DataService.GetSchema("OutdoorLog","Calletor");}}
    
		public static TableSchema.Table PressBody{get{return DataService.GetSchema("PressBody","Calletor");}}
    
		public static TableSchema.Table PressColor{get{return DataService.GetSchema("PressColor","Calletor");}}
    
		public static TableSchema.Table PressLog{get{return DataService.GetSchema("PressLog","Calletor");}}
    
		public static TableSchema.Table Product{get{return DataService.GetSchema("Product","Calletor");}}
    
		public static TableSchema.Table ProdVersion{get{return DataService.GetSchema("ProdVersion","Calletor");}}
    
		public static TableSchema.Table Program{get{return DataService.GetSchema("Program","Calletor");}}
    
		public static TableSchema.Table Sector{get{return DataService.GetSchema("Sector","Calletor");}}
    
		public static TableSchema.Table SiteUser{get{return DataService.GetSchema("SiteUser","Calletor");}}
    
		public static TableSchema.Table SubSector{get{return DataService.GetSchema("SubSector","Calletor");}}
    
		public static TableSchema.Table TypeOfBuy{get{return DataService.GetSchema("TypeOfBuy","Calletor");}}
    
		public static TableSchema.Table UserModule{get{return DataService.GetSchema("UserModule","Calletor");}}
    
		/// <summary>
		/// Visibility is the last table listed; adding a table means adding a property here and a
		/// matching field in Tables with the same string.
		/// </summary>
		public static TableSchema.Table Visibility{get{return DataService.GetSchema("Visibility","Calletor");}}
}
}
