/*
 * Inspector settings for a balance-based fail condition with separate warning and game-over
 * thresholds.
 */
using UnityEngine;

namespace JALTETOR
{
    public class LevelFailStateDefinitionBankrupt : LevelFailStateDefinition
    {
        [SerializeField] int BalanceWarning = 0;
        [SerializeField] int BalanceGameOver = -50;

        public override ILevelFailState Create() { return null; }
    }
}
