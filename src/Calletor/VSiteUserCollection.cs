/*
 * Declares a SubSonic read-only list of VSiteUser records, with one empty constructor and no
 * members of its own.
 */
using System;
using System.Data.Common;
using System.Xml.Serialization;
using SubSonic;
using SubSonic.Utilities;
namespace Calletor {
	/// <summary>
	/// Collection of VSiteUser
	/// </summary>
	[Serializable]
	public class VSiteUserCollection : ReadOnlyList<VSiteUser, VSiteUserCollection>
	{        
		public VSiteUserCollection() {}
	}
    
}
