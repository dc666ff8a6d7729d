namespace JALTETOR
{
    public partial class MetagameLevelInspector
    {
        /// <summary> Reads the metagame through the main menu's services instead of Metagame.Instance. </summary>
        [UnityEngine.SerializeField] private bool debugRunAsMainMenu;

        /// <summary>
        /// Opens a dialog with the text and the action for its buttons.
        /// </summary>
        private void AddDialogMenu(string text, UIDialogBoundActionMenu.ButtonAction buttonAction)
        {
            var dialogConfig = new DialogConfig();
            dialogConfig.Prompt = text;
            dialogConfig.ButtonAction = buttonAction;
            MainMenu.Instance.DialogController.ShowMessageDialog(dialogConfig);
        }
    }
}
