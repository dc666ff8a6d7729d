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
    }
}
