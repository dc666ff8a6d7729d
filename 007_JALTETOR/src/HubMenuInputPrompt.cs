using System;
using System.Collections.Generic;
using UnityEngine;

namespace JALTETOR
{
    /// <summary>
    /// The row of input prompts at the bottom of a hub menu: shows the prompts it is given and runs a
    /// confirm/cancel prompt, reporting the result to the caller.
    /// </summary>
    public class HubMenuInputPrompt : MonoBehaviour
    {
        public enum EButtonType
        {
            Confirm,
            Cancel,
            Secondary,
            Tertiary
        }

        [Serializable]
        public class PromptData
        {
            public EButtonType ButtonType;

            public string LocalisationKey;
        }

        [Serializable]
        public class PromptDataTwoBindings : PromptData
        {
            public EButtonType SecondButtonType;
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
