namespace JALTETOR
{
    /// <summary>
    /// A trait a character holds, and where it came from.
    /// </summary>
    public class CharacterTrait
    {
        public enum Source
        {
            SpawnTime,
            XP
        }

        public CharacterTraitDefinition TraitDefinition;

        public Source TraitSource;
    }
}
