using BELLENO.Core.Localisation;
using BELLENO.Core.Serialisation;
using UnityEngine;
using UnityEngine.AddressableAssets;

namespace JALTETOR;

/// <summary>
/// Tuning for relationships as a whole.
/// </summary>
public class RelationshipsConfig : ScriptableObjectWithID
{
	// Fields
	public float InitialXP; // 0x20
	public int MaxXPLevel; // 0x24
	public float PerLevelXP; // 0x28
	public float BaseLevelXP; // 0x2C
	/// <summary>
	/// Lowest relationship level at which romance becomes possible.
	/// </summary>
	public int MinimumRomanticLevel; // 0x30
	public float DecayRatePointsPerSecond; // 0x34
	public ItemsListFilter RelationshipItemFilter; // 0x38
	public float ItemRequestMessageCooldownInSeconds; // 0x40
	public float PointsToAttributeMultiplier; // 0x44
	/// <summary>
	/// Kept under its former serialized name so assets saved earlier still load into this field.
	/// </summary>
	public RelationshipLevel[] PlatonicLevels; // 0x48 // FormerlySerializedAs
	public RelationshipLevel[] RomanticLevels; // 0x50
	/// <summary>
	/// Kept under its former serialized name so assets saved earlier still load into this field.
	/// </summary>
	public RelationshipEndEffects EndEffectsPlatonic; // 0x58 // FormerlySerializedAs
	public RelationshipEndEffects EndEffectsRomantic; // 0x60
	public Sprite PlatonicIcon; // 0x68
	public Sprite RomanticIcon; // 0x70
	/// <summary>
	/// Addressable counterparts of the sprite fields above, for loading icons by reference.
	/// </summary>
	public AssetReferenceAtlasedSprite PlatonicIconReference; // 0x78
	public AssetReferenceAtlasedSprite RomanticIconReference; // 0x80
	public LocalisedString[] RomanticRequestFlavourQuotes; // 0x88

	/// <summary>
	/// Relation types below this value can still turn romantic.
	/// </summary>
	public int RomanceableLevelsExclusive;

	/// <summary>
	/// The meetup items of the level that matches the relation type; empty when no level does.
	/// </summary>
	public int[] GetPairsWithRelationType(ERelationType relationType)
	{
		foreach (RelationshipLevel[] levels in new[] { PlatonicLevels, RomanticLevels })
		{
			if (levels == null)
				continue;
			foreach (RelationshipLevel level in levels)
			{
				if (level != null && level.LevelType.ToString() == relationType.ToString())
					return level.MeetupItems ?? System.Array.Empty<int>();
			}
		}
		return System.Array.Empty<int>();
	}
}
