using System;
using SubSonic;

namespace Calletor
{
	/// <summary>
	/// Strongly-typed collection for the NewsLog class.
	/// </summary>
	[Serializable]
	public class NewsLogCollection : ActiveList<NewsLog, NewsLogCollection>
	{
		public NewsLogCollection() {}
	}
}
