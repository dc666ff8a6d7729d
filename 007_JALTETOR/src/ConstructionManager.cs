namespace JALTETOR
{
    /// <summary> Building and demolition of floor areas: the visuals it uses by default. </summary>
    public class ConstructionManager
    {
        /// <summary> The destruction visual used when a floor area names none. </summary>
        public FloorAreaDestructionVisualDefinition DebrisDefinition { get; set; }
    }
}
