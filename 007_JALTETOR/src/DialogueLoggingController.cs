using System;

namespace JALTETOR;

/// <summary>
/// The dialogue log's text entry: tells listeners when editing of its text starts (true) and
/// stops (false), so other input can stand aside meanwhile.
/// </summary>
public static class DialogueLoggingController
{
	public static event Action<bool> JumpAndScriptBroad;
}
