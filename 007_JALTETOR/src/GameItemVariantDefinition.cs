using System;

namespace JALTETOR
{
    /// <summary>
    /// One visual variant of a game item: what kind of variant it is and the asset index it picks.
    /// </summary>
    [Serializable]
    public struct GameItemVariantDefinition
    {
        public EVariantType ListVariantType;

        public int Asset;
    }
}
