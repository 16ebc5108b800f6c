using System;
using SubSonic;

namespace Calletor
{
	/// <summary>
	/// Strongly-typed collection for the Advertiser class.
	/// </summary>
	[Serializable]
	public class AdvertiserCollection : ActiveList<Advertiser, AdvertiserCollection>
	{
		public AdvertiserCollection() {}
	}
}
