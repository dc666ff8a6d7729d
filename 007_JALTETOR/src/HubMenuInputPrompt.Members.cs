namespace JALTETOR
{
    public partial class HubMenuInputPrompt
    {
        public partial class PromptData
        {
            public PromptData()
            {
            }

            /// <summary>
            /// A prompt for a button, its label, and an optional text shown instead of the label.
            /// </summary>
            public PromptData(string button, string label, string text)
            {
                Button = button;
                Label = label;
                Text = text ?? label;
            }

            public string Button;
            public string Label;

            /// <summary> The menu action the prompt stands for. </summary>
            public EButtonType ButtonType;

            /// <summary> Whether the prompt's action can be taken now; shown greyed out when not. </summary>
            public bool IsInteractable = true;

            public void UpdateInteractable(bool interactable)
            {
                IsInteractable = interactable;
            }
        }

        /// <summary>
        /// Shows these prompts in place of the current ones; null entries leave their slot empty.
        /// </summary>
        public void Show(PromptData[] prompts)
        {
            PromptsData.Clear();
            foreach (PromptData prompt in prompts)
            {
                if (prompt != null)
                    PromptsData.Add(prompt);
            }
            Setup();
        }
    }
}
