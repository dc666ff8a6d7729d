/*
 * Groups a Unity Slider, its handle slide area and two TextMeshPro labels. The title and value
 * text can only be written, and each write goes straight to its label.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace BELLENO.Core.UI
{
    public class UISlider : MonoBehaviour
    {
        [SerializeField]
        private TMP_Text _title;
        [SerializeField]
        private TMP_Text _valueDisplay;
        [SerializeField]
        private Slider _slider;
        [SerializeField]
        private RectTransform _handleSlideArea;
        public Slider Slider { get { return _slider; } }
        public RectTransform HandleSlideArea { get { return _handleSlideArea; } }
        public string Title { set { this._title.text = value; } }
        public string ValueDisplay { set { this._valueDisplay.text = value; } }
    }
}
