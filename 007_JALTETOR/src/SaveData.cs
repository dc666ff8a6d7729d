using System.Collections.Generic;

namespace JALTETOR
{
    /// <summary>
    /// Data kept for the whole account rather than one save: the account unlocks earned so far.
    /// </summary>
    public class SaveData
    {
        private readonly HashSet<AccountUnlocks.UnlockType> _accountUnlocks = new HashSet<AccountUnlocks.UnlockType>();

        public bool GetAccountUnlock(AccountUnlocks.UnlockType unlock) => _accountUnlocks.Contains(unlock);

        public void SetAccountUnlock(AccountUnlocks.UnlockType unlock) => _accountUnlocks.Add(unlock);

        /// <summary> Relationship with each talkable character by name, 0..1. </summary>
        public Dictionary<string, float> CharacterRelationships { get; } = new Dictionary<string, float>();

        /// <summary> Saved stat values keyed by the hash of the stat name. </summary>
        public Dictionary<int, float> Variables { get; } = new Dictionary<int, float>();

        /// <summary> Names of the levels completed on this account. </summary>
        public HashSet<string> CompletedLevels { get; } = new HashSet<string>();

        public int StarCount { get; set; }

        /// <summary> The account data the tutorial plays on: loaded once, or a new empty one. </summary>
        public static SaveData TutorialSave { get; private set; }

        public static void LoadOrCreateTutorialSave() => TutorialSave ??= new SaveData();
    }
}
