namespace JALTETOR;

/// <summary>
/// The mode the game runs in.
/// </summary>
public enum EGameMode
{
	Run,
	Edit,
	Create,
	Docklands
}
