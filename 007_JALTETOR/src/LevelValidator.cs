namespace JALTETOR
{
    /// <summary>
    /// The outcome of checking a level's logic against the installed content.
    /// </summary>
    public class LevelValidator
    {
        public enum ValidationResult
        {
            Valid,
            ModifiedLevelLogicOutdated,
            ContentMismatch,
        }

        public ValidationResult result;

        public string resultMessages;
    }
}
