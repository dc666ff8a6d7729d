using System;

namespace JALTETOR
{
    /// <summary>
    /// The player's money; BalanceChanged is raised when it changes or is asked to notify.
    /// </summary>
    public static class MoneyManager
    {
        private static float _money;

        public static event Action<float> BalanceChanged;

        public static float GetMoney() => _money;

        public static void AddMoney(float amount)
        {
            _money += amount;
            NotifyBalanceChanged();
        }

        public static void NotifyBalanceChanged()
        {
            BalanceChanged?.Invoke(_money);
        }
    }
}
