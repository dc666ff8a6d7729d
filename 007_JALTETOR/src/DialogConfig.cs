namespace JALTETOR;

/// <summary>
/// What a dialog shows: its prompt text.
/// </summary>
public class DialogConfig
{
	public string Prompt;
}
