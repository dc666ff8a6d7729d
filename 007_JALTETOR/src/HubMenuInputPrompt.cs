using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.InputSystem;

namespace JALTETOR
{
    /// <summary>
    /// The row of input prompts at the bottom of a hub menu: shows the prompts it is given and runs a
    /// confirm/cancel prompt, reporting the result to the caller.
    /// </summary>
    public partial class HubMenuInputPrompt : MonoBehaviour
    {
        public enum EButtonType
        {
            Confirm,
            Cancel
        }

        /// <summary>
        /// One prompt of the row: the input action it shows and its text, and whether it is shown
        /// and highlighted.
        /// </summary>
        [Serializable]
        public partial class PromptData
        {
            public InputAction InputAction;

            public string Text;

            public bool IsShown = true;

            public bool IsHighlighted;

            /// <summary>
            /// The texts of a confirmation that the prompt asks for.
            /// </summary>
            public BELLENO.Core.Localisation.LocalisedString Heading;

            public BELLENO.Core.Localisation.LocalisedString Button_Accept;

            public BELLENO.Core.Localisation.LocalisedString WarningText;

            public void SetText(string text)
            {
                Text = text;
            }

            public void ShowAndSetText(string text = null)
            {
                IsShown = true;
                if (text != null)
                    Text = text;
            }

            public void Hide()
            {
                IsShown = false;
            }

            public void UpdateHighlighted(bool highlighted)
            {
                IsHighlighted = highlighted;
            }
        }

        [Serializable]
        public class PromptDataTwoBindings : PromptData
        {
            public PromptData Bind1;

            public PromptData Bind2;
        }

        [SerializeField]
        private List<PromptData> _promptsData = new List<PromptData>();

        private PromptData _activePrompt;

        private Action<bool> _onInputResult;

        public List<PromptData> PromptsData => _promptsData;

        public void Setup()
        {
            gameObject.SetActive(true);
        }

        public void SetPromptData(List<PromptData> promptsData)
        {
            _promptsData = promptsData ?? new List<PromptData>();
        }

        /// <summary>
        /// Shows this one prompt in place of those shown before.
        /// </summary>
        public void SetPromptData(PromptData promptData)
        {
            SetPromptData(new List<PromptData> { promptData });
        }

        public void ShowPrompt(PromptData promptData)
        {
            if (!_promptsData.Contains(promptData))
                _promptsData.Add(promptData);
        }

        public void HidePrompt()
        {
            _activePrompt = null;
        }

        /// <summary>
        /// Shows the prompt and waits for it; the callback gets true when confirmed, false when
        /// cancelled.
        /// </summary>
        public void StartInput(PromptData promptData, Action<bool> onInputResult)
        {
            _activePrompt = promptData;
            _onInputResult = onInputResult;
            gameObject.SetActive(true);
        }

        public void OnCancelled()
        {
            EndInput(false);
        }

        public void Hide() => Hide(false);

        public void Hide(bool skipCancelPrompt)
        {
            if (!skipCancelPrompt)
                EndInput(false);
            gameObject.SetActive(false);
        }

        private void EndInput(bool result)
        {
            Action<bool> onInputResult = _onInputResult;
            _onInputResult = null;
            _activePrompt = null;
            onInputResult?.Invoke(result);
        }
    }
}
