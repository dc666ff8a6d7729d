namespace JALTETOR;

/// <summary>
/// The channel a log line belongs to.
/// </summary>
public enum ELogType
{
	Gameplay,
	Social,
	GameProperties,
	Addressables
}
