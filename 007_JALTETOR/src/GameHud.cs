using UnityEngine;

namespace JALTETOR;

/// <summary>
/// The in-game HUD: tells the player of what rewards unlock.
/// </summary>
public class GameHud : MonoBehaviour
{
	public static GameHud Instance { get; private set; }

	/// <summary>
	/// The units and objects selected on the HUD.
	/// </summary>
	public Unity.Entities.Entity[] UnitObjectSelection { get; private set; } = System.Array.Empty<Unity.Entities.Entity>();

	/// <summary>
	/// The item of the pause menu under the pointer; null when none is.
	/// </summary>
	public object HoveredPauseItem { get; set; }

	public void SetUnitObjectSelection(Unity.Entities.Entity[] selection)
	{
		UnitObjectSelection = selection ?? System.Array.Empty<Unity.Entities.Entity>();
	}

	private void Awake()
	{
		Instance = this;
	}

	private void OnDestroy()
	{
		if (Instance == this)
		{
			Instance = null;
		}
	}

	/// <summary>
	/// Sends the player a pop-up naming the reward that was unlocked.
	/// </summary>
	public void ShowUnlockNotification(IReward reward)
	{
		MessagePopup popup = new MessagePopup();
		popup.defn = new MessagePopupDefinition
		{
			headerText = reward.TypeText,
			bodyText = reward.DisplayText
		};
		popup.Send();
	}
}
