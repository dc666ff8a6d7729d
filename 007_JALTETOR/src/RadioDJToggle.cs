using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace JALTETOR
{
    /// <summary>
    /// One DJ's entry in the radio menu: a toggle labelled with the DJ's name, or with a widget in
    /// its place.
    /// </summary>
    public class RadioDJToggle : MonoBehaviour
    {
        [SerializeField] private Toggle _toggle;
        [SerializeField] private TMP_Text _label;

        public Toggle Toggle => _toggle;

        public void SetText(string localizationKey)
        {
            _label.text = BELLENO.Core.Localisation.LocalisationManager.instance.GetLocalisedString(localizationKey);
        }

        /// <summary>
        /// Shows the widget in place of the text label.
        /// </summary>
        public void SetWidget(GameObject widget)
        {
            _label.gameObject.SetActive(false);
            widget.SetActive(true);
        }
    }
}
