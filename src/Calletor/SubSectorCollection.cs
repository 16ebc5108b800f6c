using System;
using SubSonic;

namespace Calletor
{
	/// <summary>
	/// Strongly-typed collection for the SubSector class.
	/// </summary>
	[Serializable]
	public class SubSectorCollection : ActiveList<SubSector, SubSectorCollection>
	{
		public SubSectorCollection() {}
	}
}
