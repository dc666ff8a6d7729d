namespace JALTETOR;

/// <summary>
/// Quick save, quick load and the way back to the hub, as the pause menu calls them.
/// </summary>
public class MuleController
{
	public static MuleController Instance { get; } = new MuleController();

	public void QuickSave() { }

	public void QuickLoad() { }

	public void ToHub(object context, HubMenuManager.HubMenuPage page, bool immediate) { }
}
