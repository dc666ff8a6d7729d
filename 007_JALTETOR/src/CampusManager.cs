using System.Collections.Generic;
using BELLENO.Core.UI;
using UnityEngine;

namespace JALTETOR
{
    /// <summary>
    /// The running campus: its state, its camera view, the UI focus it was last given and the
    /// animators added to it at run time.
    /// </summary>
    public class CampusManager : BaseSingleton<CampusManager>
    {
        public CampusState State;

        public CampusCameraView CampusCameraView;

        private readonly List<OverviewBarAnimator> _dynamicAnimators = new List<OverviewBarAnimator>();

        public UINavigationFocus StateFocus { get; private set; }

        public void UpdateStateFocus(UINavigationFocus focus)
        {
            StateFocus = focus;
        }

        public void AddDynamicAnimator(OverviewBarAnimator animator)
        {
            if (animator != null && !_dynamicAnimators.Contains(animator))
            {
                _dynamicAnimators.Add(animator);
            }
        }
    }
}
