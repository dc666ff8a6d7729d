/*
 * Reports the text of a list's search field. Setup empties the field and subscribes to its
 * changes; after that, each edit updates CurrentQuery and is passed to OnQueryChanged. Show and
 * Hide only toggle the bar's object.
 */
using System;
using TMPro;
using UnityEngine;

namespace JALTETOR
{
    /// <summary>
    /// The search bar above a list: tells its listeners the query each time the player edits it.
    /// </summary>
    public class ListSearchBarUI : MonoBehaviour
    {
        [SerializeField]
        private TMP_InputField _inputField;

        public Action<string> OnQueryChanged;

        public string CurrentQuery { get; private set; } = string.Empty;

        public void Setup()
        {
            CurrentQuery = string.Empty;
            if (_inputField != null)
            {
                _inputField.text = string.Empty;
                _inputField.onValueChanged.AddListener(OnInputChanged);
            }
        }

        public void Show()
        {
            gameObject.SetActive(true);
        }

        public void Hide()
        {
            gameObject.SetActive(false);
        }

        private void OnInputChanged(string query)
        {
            // A null query becomes empty, so CurrentQuery is never null and listeners get an empty
            // string instead of null.
            CurrentQuery = query ?? string.Empty;
            OnQueryChanged?.Invoke(CurrentQuery);
        }
    }
}
