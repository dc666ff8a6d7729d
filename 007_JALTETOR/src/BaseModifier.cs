namespace JALTETOR
{
    /// <summary>
    /// Base of the modifiers that change a value in stages.
    /// </summary>
    public abstract class BaseModifier
    {
        /// <summary>
        /// When in the calculation a modifier applies.
        /// </summary>
        public enum ModifyStage
        {
            Add,
            Multiply
        }
    }
}
