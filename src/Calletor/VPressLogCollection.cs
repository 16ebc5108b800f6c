using System;
using SubSonic;

namespace Calletor
{
	/// <summary>
	/// Strongly-typed collection for the VPressLog class.
	/// </summary>
    [Serializable]
	public class VPressLogCollection : ReadOnlyList<VPressLog, VPressLogCollection>
	{        
	    /// <summary>
	    /// Read-only list of VPressLog rows; it offers no save operations.
	    /// </summary>
	    public VPressLogCollection() {}
	}
}
