namespace JALTETOR;

/// <summary>
/// The kinds of trait a character's log records.
/// </summary>
public enum EExpoLogType
{
	Sexuality
}
