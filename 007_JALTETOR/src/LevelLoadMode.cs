using Il2CppDummyDll;

namespace JALTETOR;

/// <summary>
/// How a level is entered when loaded.
/// </summary>
[Token(Token = "0x2001D28")]
public enum LevelLoadMode
{
	/// <summary>
	/// Resumes saved progress, or starts fresh without one.
	/// </summary>
	[Token(Token = "0x4008EAA")]
	StartOrContinue,
	[Token(Token = "0x4008EAB")]
	Restart,
	LoggedIn,
	/// <summary>
	/// Starts the level anew, with no saved progress.
	/// </summary>
	BrandNew
}
