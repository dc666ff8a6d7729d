namespace JALTETOR;

/// <summary>
/// What the last online login attempt reported.
/// </summary>
public enum ELoginAttemptNote
{
	None,
	CheckConnectivity,
	GetAllInitialData,
	WelcomeBack,
	Complete,
	LoginBanned,
	MaybeConnectionError
}
