/*
 * Holds the database name of each Calletor table as a static readonly string, the same strings
 * Schemas passes to DataService.GetSchema, so queries can name a table without typing the literal.
 */
namespace Calletor {
	/// <summary>
	/// Table names as stored in the Calletor database. A field name can differ from its table name,
	/// so use the string value in queries, not the field name.
	/// </summary>
	public struct Tables {
		/// <summary>
		/// Static readonly rather than const, so a changed value is read at run time by other
		/// assemblies instead of staying compiled into them.
		/// </summary>
		public static readonly string Advertiser="Advertiser";
		public static readonly string Agency="Agency";
		public static readonly string AppSetting="AppSetting";
		/// <summary>
		/// The field drops the underscore and the plural s of aspnet_Applications, so the field
		/// name cannot stand in for the table name.
		/// </summary>
		public static readonly string AspnetApplication="aspnet_Applications";
		public static readonly string AspnetMembership="aspnet_Membership";
		public static readonly string AspnetRole="aspnet_Roles";
		public static readonly string AspnetSchemaVersion="aspnet_SchemaVersions";
		public static readonly string AspnetUser="aspnet_Users";
		public static readonly string AspnetUsersInRole="aspnet_UsersInRoles";
		public static readonly string Brand="Brand";
		public static readonly string Carrier="Carrier";
		public static readonly string Category="Category";
		public static readonly string CommercialLog="CommercialLog";
		public static readonly string Company="Company";
		public static readonly string CompanyCategory="CompanyCategory";
		public static readonly string CompanyModule="CompanyModule";
		public static readonly string Country="Country";
		/// <summary>
		/// Field CountryMedium holds the plural CountryMedia.
		/// </summary>
		public static readonly string CountryMedium="CountryMedia";
		/// <summary>
		/// Field DDLEvent holds the plural DDLEvents.
		/// </summary>
		public static readonly string DDLEvent="DDLEvents";
		public static readonly string Invoice="Invoice";
		public static readonly string MediaType="MediaType";
		public static readonly string Medium="Medium";
		/// <summary>
		/// Field ModuleX holds plain Module.
		/// </summary>
		public static readonly string ModuleX="Module";
		public static readonly string NewsLog="NewsLog";
		public static readonly string NewsSection="NewsSection";
		public static readonly string NewsTemplate="NewsTemplate";
		/// <summary>
		/// Order matches the SQL keyword ORDER, so raw SQL built from this value must quote it.
		/// </summary>
		public static readonly string Order="Order";
		public static readonly string OrderDetail="OrderDetail";
		public static readonly string OutdoorLog="OutdoorLog";
		public static readonly string PressBody="PressBody";
		public static readonly string PressColor="PressColor";
		public static readonly string PressLog="PressLog";
		public static readonly string Product="Product";
		public static readonly string ProdVersion="ProdVersion";
		public static readonly string Program="Program";
		public static readonly string Sector="Sector";
		public static readonly string SiteUser="SiteUser";
		public static readonly string SubSector="SubSector";
		public static readonly string TypeOfBuy="TypeOfBuy";
		public static readonly string UserModule="UserModule";
		/// <summary>
		/// Last entry; keep it in step with the Visibility property in Schemas.
		/// </summary>
		public static readonly string Visibility="Visibility";
	}
}
