/*
 * A standalone MonoBehaviour, not a task row, with a WidgetBar, a TMP_Text and a Challenge field;
 * Setup takes a Challenge.
 */
using TMPro;
using UnityEngine;

namespace JALTETOR
{
    /// <summary>
    /// Displays timed info for a challenge
    /// </summary>
    public class ObjectiveTimedView : MonoBehaviour
    {
        [SerializeField]
        private WidgetBar _barTime;
        [SerializeField]
        private TMP_Text _textTimer;
        private FormatDaysHelper _formatDaysHelper;
        private Challenge _challenge;

        public void Setup(Challenge challenge)
		{

        }
        /// <summary>
        /// Unity calls Update once per frame while the component is enabled.
        /// </summary>
        private void Update()
		{
          
        }
	}
}
