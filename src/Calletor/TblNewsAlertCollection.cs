using System;
using SubSonic;

namespace Calletor
{
	/// <summary>
	/// Strongly-typed collection for the TblNewsAlert class.
	/// </summary>
	[Serializable]
	public class TblNewsAlertCollection : ActiveList<TblNewsAlert, TblNewsAlertCollection>
	{
		public TblNewsAlertCollection() {}
	}
}
