using System.Collections.Generic;
using CalviZa;

namespace JALTETOR
{
    /// <summary>
    /// Data kept for the whole account rather than one save: the account unlocks earned so far.
    /// Its [SerialisedProperty] members are what SaveSystem.SaveAccountData writes.
    /// </summary>
    public class SaveData
    {
        [SerialisedProperty]
        private List<AccountUnlocks.UnlockType> _accountUnlocks = new List<AccountUnlocks.UnlockType>();

        public bool GetAccountUnlock(AccountUnlocks.UnlockType unlock) => _accountUnlocks.Contains(unlock);

        public void SetAccountUnlock(AccountUnlocks.UnlockType unlock)
        {
            if (!_accountUnlocks.Contains(unlock))
                _accountUnlocks.Add(unlock);
        }

        /// <summary> Relationship with each talkable character by name, 0..1. </summary>
        [SerialisedProperty]
        public Dictionary<string, float> CharacterRelationships { get; private set; } = new Dictionary<string, float>();

        /// <summary> Saved stat values keyed by the hash of the stat name. </summary>
        [SerialisedProperty]
        public Dictionary<int, float> Variables { get; private set; } = new Dictionary<int, float>();

        /// <summary> Names of the levels completed on this account. </summary>
        [SerialisedProperty]
        public List<string> CompletedLevels { get; private set; } = new List<string>();

        [SerialisedProperty]
        public int StarCount { get; set; }

        /// <summary> The account data the tutorial plays on: loaded once, or a new empty one. </summary>
        public static SaveData TutorialSave { get; private set; }

        public static void LoadOrCreateTutorialSave() => TutorialSave ??= new SaveData();
    }
}
