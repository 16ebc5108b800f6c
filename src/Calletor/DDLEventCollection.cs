using System;
using SubSonic;

namespace Calletor
{
	/// <summary>
	/// Strongly-typed collection for the DDLEvent class.
	/// </summary>
	[Serializable]
	public class DDLEventCollection : ActiveList<DDLEvent, DDLEventCollection>
	{
		public DDLEventCollection() {}
	}
}
