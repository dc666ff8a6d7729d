namespace JALTETOR;

/// <summary>
/// Quick save, quick load and the way back to the hub, as the pause menu calls them.
/// </summary>
public class MuleController
{
	public static MuleController Instance { get; } = new MuleController();

	public void QuickSave() => LevelManager.Instance.QuickSave();

	public void QuickLoad() => GameApp.Instance.QuickLoad();

	/// <summary>
	/// Quits the level for the front end, asking first whether to save.
	/// </summary>
	public void ToHub(object context, HubMenuManager.HubMenuPage page, bool immediate) => GameApp.Instance.QuitToFrontend(true);
}
