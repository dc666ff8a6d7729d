using System;
using BELLENO.Core.Localisation;
using UnityEngine.AddressableAssets;

namespace JALTETOR;

[Serializable]
public class MessageAdvisorDefinition : MessageDefinition, IMessageAdvisorDefinition
{
	public EAdvisorMessageStyle MessageStyle;

	public bool HideDismissButton;

	public bool ShowActionButton;

	public LocalisedString ActionString;

	public float DisplayTime;

	public AssetReferenceSprite CharacterImage;

	public CharacterModule CharacterModule;

	public AssetReferenceT<UnityEngine.AnimationClip> AdvisorAnimation;

	/// <summary>
	/// The response argument is accepted but not passed to the factory.
	/// </summary>
	/// <summary>
	/// The message class this definition makes.
	/// </summary>
	protected virtual Type GetMessageType()
	{
		return typeof(MessageAdvisor);
	}

	public MessageAdvisor CreateMessage(Func<int, bool> response = null)
	{
		MessageAdvisor messageAdvisor = Message.Factory<MessageAdvisor>(GetMessageType(), this);
		// Copies the definition's display time onto the created message.
		messageAdvisor.DisplayTime = DisplayTime;
		return messageAdvisor;
	}
}
