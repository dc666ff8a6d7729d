/*
 * Unity UI view for an objective that holds Inspector-assigned text labels, a trophy icon, two
 * bars, two gradients and a timer transform.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;

namespace JALTETOR
{
    public class RemixChallengeUI : ObjectiveView
    {
        /// <summary>
        /// Each private field below is marked SerializeField, so Unity fills it from the Inspector
        /// rather than from code.
        /// </summary>
        [SerializeField]
        private TMP_Text _textDescription;

        [SerializeField]
        private TMP_Text _textScore;

        [SerializeField]
        private Image _iconTrophy;

        [SerializeField]
        private WidgetBar _widgetBar;

        /// <summary>
        /// A Unity Gradient maps a position from 0 to 1 to a colour.
        /// </summary>
        [SerializeField]
        private Gradient _gradientScore;

        [SerializeField]
        private Gradient _gradientInvertedScore;

        [SerializeField]
        private WidgetBar _barTime;

        [SerializeField]
        private TMP_Text _textTimer;

        [SerializeField]
        private Transform _roomTimer;

        public override void UpdateProgress()
        {
        }
    }
}
