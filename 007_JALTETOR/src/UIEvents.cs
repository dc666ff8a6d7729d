using JALTETOR;

/// <summary>
/// UI messages sent by kind and name (EventMessageType). Declared outside JALTETOR because
/// JALTETOR.UIEvents is the namespace of the UI game events; callers there write global::UIEvents.
/// </summary>
public static class UIEvents
{
	/// <summary>
	/// Sends one UI message; an SFX message names a menu sound; nothing
	/// plays (as ApplicationManager.SFX).
	/// </summary>
	public static void CallAction(EventMessageType type, string name)
	{
	}
}
