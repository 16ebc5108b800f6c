using System;
namespace Calletor
{
    /// <summary>
    /// Collection class for the VwAspnetMembershipUsers view.
    /// </summary>
    [Serializable]
    public partial class VwAspnetMembershipUserCollection : SubSonic.ReadOnlyList<VwAspnetMembershipUser, VwAspnetMembershipUserCollection>
    {        
        /// <summary>
        /// Parameterless constructor; the class adds nothing beyond its SubSonic read-only list
        /// base.
        /// </summary>
        public VwAspnetMembershipUserCollection() {}
    }
}
