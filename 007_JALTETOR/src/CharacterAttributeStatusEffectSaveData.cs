/*
 * Saved status-effect state: the active health effect, a list of integer index arrays, a name and
 * the time remaining.
 */
namespace JALTETOR
{
	using System.Collections.Generic;

	public struct CharacterAttributeStatusEffectSaveData
	{
            public int ActiveHealthStatusEffect;
            public List<int[]>  ActiveStatusEffectsIndices;
            public string name;
            public float  timeRemaining;
    }
}
