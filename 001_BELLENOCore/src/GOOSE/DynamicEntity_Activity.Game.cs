namespace BELLENO.Core.GOOSE
{
    /// <summary>
    /// The game's activity behind an activity variable.
    /// </summary>
    public partial class DynamicEntity_Activity
    {
        /// <summary>
        /// No activity variable.
        /// </summary>
        public static DynamicEntity_Activity None => null;

        /// <summary>
        /// The activity the variable stands for.
        /// </summary>
        public JALTETOR.ActivityDefinition Definition;

        public static implicit operator JALTETOR.ActivityDefinition(DynamicEntity_Activity activity) => activity?.Definition;
    }
}
