using System;
using SubSonic;

namespace Calletor
{
	/// <summary>
	/// Strongly-typed collection for the NewCommercialLog class.
	/// </summary>
	[Serializable]
	public class NewCommercialLogCollection : ActiveList<NewCommercialLog, NewCommercialLogCollection>
	{
		public NewCommercialLogCollection() {}
	}
}
