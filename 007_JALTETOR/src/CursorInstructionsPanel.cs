using System;
using System.Collections.Generic;

namespace JALTETOR
{
    /// <summary>
    /// The cursor's instruction panel: the icon indicators shown beside the cursor, one per indicator type.
    /// </summary>
    public class CursorInstructionsPanel
    {
        private readonly Dictionary<Type, string> _iconIndicators = new Dictionary<Type, string>();

        public IReadOnlyDictionary<Type, string> IconIndicators => _iconIndicators;

        public void AddIconIndicator(Type indicatorType, string iconPath, object label, int priority, object tint)
        {
            _iconIndicators[indicatorType] = iconPath;
        }

        public void ClearIconIndicator(Type indicatorType)
        {
            _iconIndicators.Remove(indicatorType);
        }
    }
}
