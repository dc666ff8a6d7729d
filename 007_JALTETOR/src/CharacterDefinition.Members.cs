namespace JALTETOR
{
    public partial class CharacterDefinition
    {
        /// <summary> The trait that groups the character; character mods can apply by it. </summary>
        public ContainerTrait ContainerTrait;

        /// <summary> The visual override tag the character takes on entering a classroom. </summary>
        public string VisualOverrideTagOnClassroomEnter;
    }
}
