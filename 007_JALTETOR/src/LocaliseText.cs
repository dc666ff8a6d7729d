using UnityEngine;

namespace JALTETOR
{
    /// <summary>
    /// A UI text that shows either a localisation key's translation or plain text.
    /// </summary>
    public class LocaliseText : MonoBehaviour
    {
        [SerializeField]
        private string _key;

        [SerializeField]
        private bool _isLocKey = true;

        /// <summary>
        /// The text shown now.
        /// </summary>
        public string Text { get; set; }

        public string Key => _key;

        /// <summary>
        /// True while Text holds a localisation key rather than plain text.
        /// </summary>
        public bool IsLocKey => _isLocKey;

        /// <summary>
        /// True once the text has been brought up to date with the current language.
        /// </summary>
        public bool LocalisationUpdated { get; private set; }

        public void SetIsLocKey(bool isLocKey)
        {
            _isLocKey = isLocKey;
        }

        public void SetText(string text)
        {
            Text = text;
            LocalisationUpdated = false;
        }

        public void MarkLocalisationUpdated()
        {
            LocalisationUpdated = true;
        }
    }
}
