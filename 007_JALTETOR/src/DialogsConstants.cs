namespace JALTETOR
{
    /// <summary>
    /// Ids of the dialogs pushed on UIDialogsSystem.
    /// </summary>
    public static class DialogsConstants
    {
        public const string LevelValidationResultPop = "LevelValidationResultPop";
        public const string RequestLevelLoadPop = "RequestLevelLoadPop";
    }
}
