using System;
using System.Collections.Generic;

namespace JALTETOR
{
    /// <summary>
    /// The visual variants of a game item, looked up by variant type.
    /// </summary>
    [Serializable]
    public class GameItemVariantDefinitionsGroup
    {
        public List<GameItemVariantDefinition> VariantDefinitions = new List<GameItemVariantDefinition>();

        public bool HasAnyProperty(EVariantType type) => VariantDefinitions.Exists(v => v.ListVariantType == type);

        /// <summary>
        /// The first variant of the given type; an empty one (asset 0) when the item has none.
        /// </summary>
        public GameItemVariantDefinition GetProperty(EVariantType type) => VariantDefinitions.Find(v => v.ListVariantType == type);
    }
}
