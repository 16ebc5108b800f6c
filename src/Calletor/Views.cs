/*
 * Lists the database names of the Calletor views as static readonly strings; a field name is the
 * view name with a capital first letter, and the vw_aspnet_ fields also drop underscores and a
 * trailing s.
 */
using SubSonic;

namespace Calletor {
  /// <summary>
  /// Names of the views in the Calletor schema.
  /// </summary>
  public struct Views
  {
    public static readonly string VCategory="vCategory";
    public static readonly string VCommercialLog="vCommercialLog";
    public static readonly string VNewsLog="vNewsLog";
    public static readonly string VOrder="vOrder";
    public static readonly string VOrderDetail="vOrderDetail";
    /// <summary>
    /// The view is vOutDoorLog with a capital D, unlike the OutdoorLog table, so exact-case lookups
    /// need this spelling.
    /// </summary>
    public static readonly string VOutDoorLog="vOutDoorLog";
    public static readonly string VPressLog="vPressLog";
    public static readonly string VProduct="vProduct";
    public static readonly string VProdVersion="vProdVersion";
    public static readonly string VProgram="vProgram";
    public static readonly string VSector="vSector";
    public static readonly string VSiteUser="vSiteUser";
    public static readonly string VwAspnetApplication="vw_aspnet_Applications";
    public static readonly string VwAspnetMembershipUser="vw_aspnet_MembershipUsers";
    public static readonly string VwAspnetRole="vw_aspnet_Roles";
    public static readonly string VwAspnetUser="vw_aspnet_Users";
    public static readonly string VwAspnetUsersInRole="vw_aspnet_UsersInRoles";
  }
}
