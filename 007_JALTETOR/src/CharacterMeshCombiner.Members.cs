using System.Collections.Generic;

namespace JALTETOR;

public partial class CharacterMeshCombiner
{
	/// <summary> Whether the character's meshes are combined once per level of detail. </summary>
	public bool HasLODs => HairCombine != null && HairCombine.LODs.Count > 0;

	/// <summary> The combine of the character's hair: one result, or one per level of detail. </summary>
	public CombineResult HairCombine;

	/// <summary> What one combine made: the assets it used, and its results per level of detail. </summary>
	public class CombineResult
	{
		public object Assets;

		public List<CombineResult> LODs = new List<CombineResult>();
	}

	/// <summary> The hair assets of one level of detail, by the bone set they are skinned to. </summary>
	public class HairLOD
	{
		public Dictionary<BoneSet, Dictionary<string, List<Wig>>> HairsByBoneSet = new Dictionary<BoneSet, Dictionary<string, List<Wig>>>();

		/// <summary> A set of bones and the equipment worn on it. </summary>
		public class BoneSet
		{
			public List<Weapon> Weapons = new List<Weapon>();
		}

		/// <summary> A piece of equipment, the slot of its owner, and its part. </summary>
		public class Weapon
		{
			public Slot Owner;

			public CharacterModuleMod Part;
		}

		public class Slot
		{
			public int SlotIndex;
		}

		/// <summary> A hair piece: the bit mask of the equipment slots it goes with, and its part. </summary>
		public class Wig
		{
			public int EquipmentIndex;

			public CharacterModuleMod Part;
		}
	}
}
