using System;
using SubSonic;

namespace Calletor
{
	/// <summary>
	/// Strongly-typed collection for the CompanyModule class.
	/// </summary>
	[Serializable]
	public class CompanyModuleCollection : ActiveList<CompanyModule, CompanyModuleCollection>
	{
		public CompanyModuleCollection() {}
	}
}
