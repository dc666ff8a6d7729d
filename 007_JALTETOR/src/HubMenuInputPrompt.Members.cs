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
