namespace JALTETOR
{
    /// <summary>
    /// The modifiers applied to a character.
    /// </summary>
    public class CharacterModifiers
    {
        /// <summary>
        /// The attribute modifiers held for the character, by tag, each with its source.
        /// </summary>
        public readonly AttributeModifierSnapshots VariableSnapshots = new AttributeModifierSnapshots();

        /// <summary>
        /// For each tag, the sources in the order they were added. The same source may be listed
        /// more than once.
        /// </summary>
        public class AttributeModifierSnapshots
        {
            private readonly System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<object>> _sourcesByTag =
                new System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<object>>();

            public void AddDefaultAttributeModifier(string tag, object source)
            {
                if (!_sourcesByTag.TryGetValue(tag, out var sources))
                {
                    sources = new System.Collections.Generic.List<object>();
                    // A tag's list is made on its first use. Tags stay in the map even when their
                    // list becomes empty.
                    _sourcesByTag.Add(tag, sources);
                }
                sources.Add(source);
            }

            public bool RemoveAttributeModifier(string tag, object source)
            {
                // Removes one occurrence only. Returns false if the tag or the source is absent.
                return _sourcesByTag.TryGetValue(tag, out var sources) && sources.Remove(source);
            }
        }

        public static System.Collections.Generic.List<CharacterModifier> GetModifiersThatContainAttribute(CharacterModifiers arg0, EAttribute arg1) => default;
    }
}
