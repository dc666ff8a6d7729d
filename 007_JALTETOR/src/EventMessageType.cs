namespace JALTETOR;

/// <summary>
/// The kinds of message the UI events send.
/// </summary>
public enum EventMessageType
{
	SFX
}
