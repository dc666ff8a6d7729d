namespace JALTETOR
{
    /// <summary>
    /// A plot category: its flag bits and the reward table of its tasks (none for some categories).
    /// </summary>
    public class CategoryDefinition
    {
        public int Flag;

        public TaskRewardTableDefinition TaskRewardTableDefinition;

        /// <summary> True when every bit of the flag is set in this category's flag. </summary>
        public bool HasFlag(int flag) => (Flag & flag) == flag;
    }
}
