namespace JALTETOR;

/// <summary>
/// The kinds of character an entity can be.
/// </summary>
[System.Flags]
public enum EEntityType
{
	Staff = 1,
	Resident = 2
}
