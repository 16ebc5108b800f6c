using System;
using SubSonic;

namespace Calletor
{
	/// <summary>
	/// Strongly-typed collection for the TblPendingNews class.
	/// </summary>
	[Serializable]
	public class TblPendingNewsCollection : ActiveList<TblPendingNews, TblPendingNewsCollection>
	{
		public TblPendingNewsCollection() {}
	}
}
