using System;
using SubSonic;

namespace Calletor
{
	/// <summary>
	/// Strongly-typed collection for the InternetLog class.
	/// </summary>
	[Serializable]
	public class InternetLogCollection : ActiveList<InternetLog, InternetLogCollection>
	{
		public InternetLogCollection() {}
	}
}
