namespace JALTETOR
{
    /// <summary>
    /// The school's unlocked progression: the school bonus and the levels of its buffs.
    /// </summary>
    public class ProgressionTree
    {
        /// <summary>
        /// Null until the school bonus branch is unlocked.
        /// </summary>
        public SchoolBonusNode SchoolBonus;

        public class SchoolBonusNode
        {
            public LevelledBuff GoldenWrenchBuff = new LevelledBuff();
        }

        public class LevelledBuff
        {
            public BuffLevel CurrentLevel = new BuffLevel();
        }

        public class BuffLevel
        {
            public int Level;
        }
    }
}
