using System;
using SubSonic;

namespace Calletor
{
	/// <summary>
	/// Strongly-typed collection for the Order class.
	/// </summary>
	[Serializable]
	public class OrderCollection : ActiveList<Order, OrderCollection>
	{
		public OrderCollection() {}
	}
}
