using System.Collections;
using System.Collections.Generic;

namespace JALTETOR
{
    public partial class FrontendUI
    {
        private readonly HashSet<UIPanelType> _visiblePanels = new HashSet<UIPanelType>();

        public bool IsPanelVisible(UIPanelType panel) => _visiblePanels.Contains(panel);

        /// <summary>
        /// Records which front-end panels are shown.
        /// </summary>
        public void OnPanelVisibilityChanged(UIPanelType panel, bool visible)
        {
            if (visible)
                _visiblePanels.Add(panel);
            else
                _visiblePanels.Remove(panel);
        }

        /// <summary>
        /// Waits a frame, so the panel's own prompts are set up before the context prompts follow it.
        /// </summary>
        public IEnumerator CoroutineUpdateContextSensitivePromptsDelayed(UIPanelType panel)
        {
            yield return null;
        }
    }
}
