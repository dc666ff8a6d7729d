namespace JALTETOR;

/// <summary>
/// Tooltip showing one line of information about a widget or button.
/// </summary>
public class TooltipWidgetButtonInfo : Tooltip
{
    /// <summary> When true the tooltip sizes itself to its text. </summary>
    public bool AutoSize { get; private set; }

    public void Set(string text) => Text = text;

    public void SetAutoSize(bool autoSize) => AutoSize = autoSize;
}
