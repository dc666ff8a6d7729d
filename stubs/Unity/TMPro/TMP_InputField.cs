// Stand-in for TMPro.TMP_InputField, not the real one: only the members this project calls.
using System;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace TMPro
{
    /// <summary>
    /// Holds the text typed in and raises onValueChanged when it changes, onSelect, onDeselect and
    /// onEndEdit when focus comes and goes (a submit ends the edit).
    /// </summary>
    public class TMP_InputField : Selectable, ISubmitHandler
    {
        [Serializable]
        public class OnChangeEvent : UnityEvent<string>
        {
        }

        [Serializable]
        public class SubmitEvent : UnityEvent<string>
        {
        }

        [Serializable]
        public class SelectionEvent : UnityEvent<string>
        {
        }

        private string _text = "";

        public OnChangeEvent onValueChanged { get; set; } = new OnChangeEvent();

        public SubmitEvent onEndEdit { get; set; } = new SubmitEvent();

        public SelectionEvent onSelect { get; set; } = new SelectionEvent();

        public SelectionEvent onDeselect { get; set; } = new SelectionEvent();

        public bool isFocused { get; private set; }

        public int caretPosition { get; set; }

        /// <summary>Puts the caret after the last character (shift would select up to it; there is no selection here).</summary>
        public void MoveTextEnd(bool shift) => caretPosition = _text.Length;

        public string text
        {
            get => _text;
            set => SetText(value, true);
        }

        public void SetTextWithoutNotify(string input) => SetText(input, false);

        private void SetText(string value, bool sendCallback)
        {
            value ??= "";
            if (_text == value)
                return;
            _text = value;
            if (sendCallback)
                onValueChanged.Invoke(value);
        }

        public void ActivateInputField()
        {
            if (isFocused || !IsInteractable())
                return;
            isFocused = true;
            onSelect.Invoke(_text);
        }

        public void DeactivateInputField(bool clearSelection = false)
        {
            if (!isFocused)
                return;
            isFocused = false;
            onEndEdit.Invoke(_text);
            if (clearSelection)
                onDeselect.Invoke(_text);
        }

        public override void OnSelect(BaseEventData eventData)
        {
            base.OnSelect(eventData);
            ActivateInputField();
        }

        public override void OnDeselect(BaseEventData eventData)
        {
            DeactivateInputField(true);
            base.OnDeselect(eventData);
        }

        public virtual void OnSubmit(BaseEventData eventData)
        {
            if (!IsActive() || !IsInteractable())
                return;
            if (isFocused)
                DeactivateInputField();
            else
                ActivateInputField();
        }
    }
}
