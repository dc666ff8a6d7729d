/*
 * Adds styling to a mode-list button: each time the button refreshes, its label and selection
 * border switch between selected and deselected colours according to the button's isOn state.
 */
using TMPro;
using BELLENO.Core.UI;
using UnityEngine;
using UnityEngine.UI;

namespace JALTETOR
{
	[ExecuteInEditMode]
	public class SandboxModeListItemUI : UIButton
    {
        [SerializeField]
        private TMP_Text _textModeName;

		[SerializeField]
		private Image _imageModeButton;

        [SerializeField]
        private Image _imageBorderSelected;

        [SerializeField]
        private Color _colourSelected;

        [SerializeField]
        private Color _colourDeselected;

        [SerializeField]
        private Color _textColourSelected;

        [SerializeField]
        private Color _textColourDeselected;

		protected override void RefreshButton()
		{
			base.RefreshButton();

            // Only the label is null-checked, so the border image must always be assigned.
            if(_textModeName != null)
            {
                _textModeName.color = (isOn ? _textColourSelected : _textColourDeselected);
            }
            _imageBorderSelected.color = (isOn ? _colourSelected : _colourDeselected);
		}
    }
}
