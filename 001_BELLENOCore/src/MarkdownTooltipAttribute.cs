using System;

namespace BELLENO.Core
{
    /// <summary>
    /// A tooltip, written in markdown, shown for a field in the editor.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Property)]
    public sealed class MarkdownTooltipAttribute : Attribute
    {
        public readonly string Tooltip;

        public MarkdownTooltipAttribute(string tooltip)
        {
            Tooltip = tooltip;
        }
    }
}
