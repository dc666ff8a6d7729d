using System.Collections.Generic;

namespace JALTETOR
{
    /// <summary>
    /// What the level validation dialog shows: the level, the messages and which prompt to use.
    /// </summary>
    public class LevelValidationResultMessages
    {
        public enum PromptType
        {
            ModifiedLevelLogicOutdated,
            ContentMismatch,
        }

        public List<string> results;

        public LevelConfig level;

        public PromptType promptType;
    }
}
