using System;
using SubSonic;
using SubSonic.Utilities;
namespace Calletor{
	/// <summary>
	/// Read-only collection class for v_CommercialLog
	/// </summary>
	[System.Serializable]
	public class VCommercialLogCollection : ReadOnlyList<VCommercialLog, VCommercialLogCollection>
	{	   
		/// <summary>
		/// Parameterless constructor lets SubSonic's ReadOnlyList create the collection before
		/// loading rows.
		/// </summary>
		public VCommercialLogCollection() {}
	}
}
