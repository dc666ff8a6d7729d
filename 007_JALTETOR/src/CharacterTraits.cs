using System.Collections.Generic;

namespace JALTETOR
{
    /// <summary>
    /// The traits a character has.
    /// </summary>
    public class CharacterTraits
    {
        private readonly List<CharacterTrait> _traits = new List<CharacterTrait>();

        /// <summary>
        /// Matches by definition, so any trait sharing that definition counts.
        /// </summary>
        public bool Contains(CharacterTraitDefinition definition) => _traits.Exists(t => t.TraitDefinition == definition);

        /// <summary>
        /// Does not check for duplicates.
        /// </summary>
        public void Add(CharacterTrait trait) => _traits.Add(trait);

        public bool Remove(CharacterTrait trait) => _traits.Remove(trait);

        public CharacterTrait[] ToArray() => _traits.ToArray();

        /// <summary>
        /// Yields definitions, not traits. Changing the list while iterating throws.
        /// </summary>
        public IEnumerator<CharacterTraitDefinition> GetEnumerator()
        {
            foreach (CharacterTrait trait in _traits)
                yield return trait.TraitDefinition;
        }
    }
}
