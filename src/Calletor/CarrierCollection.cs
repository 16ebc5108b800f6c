using System;
using SubSonic;

namespace Calletor
{
	/// <summary>
	/// Strongly-typed collection for the Carrier class.
	/// </summary>
	[Serializable]
	public class CarrierCollection : ActiveList<Carrier, CarrierCollection>
	{
		public CarrierCollection() {}
	}
}
