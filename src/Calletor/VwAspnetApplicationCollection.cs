/*
 * Declares a SubSonic read-only list of VwAspnetApplication view records, with an empty
 * constructor and no added members.
 */
using System;
using System.Data.Common;
using System.Xml.Serialization;
using SubSonic;
using SubSonic.Utilities;
namespace Calletor {
	/// <summary>
	/// Collection of VwAspnetApplication
	/// </summary>
	[Serializable]
	public class VwAspnetApplicationCollection : ReadOnlyList<VwAspnetApplication, VwAspnetApplicationCollection>
	{        
		public VwAspnetApplicationCollection() {}
	}
    
}
