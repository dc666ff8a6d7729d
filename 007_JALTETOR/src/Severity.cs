namespace JALTETOR;

/// <summary>
/// Whether a status effect is good, bad or neither for the character; the tooltip colours by it.
/// </summary>
public enum Severity
{
	Positive,
	Neutral,
	Negative
}
