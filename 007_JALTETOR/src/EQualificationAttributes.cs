namespace JALTETOR;

/// <summary>
/// Attributes a qualification can have.
/// </summary>
public enum EQualificationAttributes
{
	Roster
}
