/// <summary>
/// Names the Calletor provider, the string DB and Schemas pass to SubSonic.
/// </summary>
public struct Databases {
	public static readonly string Calletor="Calletor";
}
