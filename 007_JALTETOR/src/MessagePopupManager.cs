using BELLENO.Core;
using UnityEngine;

namespace JALTETOR;

/// <summary>
/// Turns pop-up definitions into pop-up messages and sends them to the player; reached through
/// Singleton while it lives.
/// </summary>
public class MessagePopupManager : MonoBehaviour
{
	private void Awake()
	{
		Singleton.Set(this);
	}

	/// <summary>
	/// Sends a pop-up made from the definition to the player's pop-up queue.
	/// </summary>
	public void BroadcastMessage(MessagePopupDefinition definition)
	{
		MessagePopup popup = new MessagePopup();
		popup.defn = definition;
		popup.response = definition.Response;
		popup.Send();
	}
}
