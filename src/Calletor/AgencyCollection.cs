using System;
using SubSonic;

namespace Calletor
{
	/// <summary>
	/// Strongly-typed collection for the Agency class.
	/// </summary>
	[Serializable]
	public class AgencyCollection : ActiveList<Agency, AgencyCollection>
	{
		public AgencyCollection() {}
	}
}
