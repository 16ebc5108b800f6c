using System;
using SubSonic;

namespace Calletor
{
	/// <summary>
	/// Strongly-typed collection for the CompanyCategory class.
	/// </summary>
	[Serializable]
	public class CompanyCategoryCollection : ActiveList<CompanyCategory, CompanyCategoryCollection>
	{
		public CompanyCategoryCollection() {}
	}
}
