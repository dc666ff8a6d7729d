/*
 * Collects shared game types. These are enums for unlockables, their source, value comparisons and
 * wall pieces; configs for video clips, graphics quality and weed spawning; save structs for
 * visitors and XP levels; a waypoint-edge pair; and a weighted patient spawn entry. Almost all of
 * these are plain data. Only VideoSettingsConfig.SetQualityLevel and the VisitorSaveData
 * constructor hold logic. The first switches between two ambient occlusion render features
 * according to a quality level. The second copies a VisitorInstance into a save struct and writes
 * 0 for missing references.
 */
namespace JALTETOR
{
	/// <summary>
	/// Members carry explicit, consecutive numbers from 0 to 56, so reordering the lines changes
	/// nothing. Renumbering a member, however, changes which name any stored number maps to. None
	/// is 0, the enum's default value, so an unset field reads as None.
	/// </summary>
	[global::Il2CppDummyDll.TokenAttribute(Token = "0x2000D29")]
	public enum UnlockableName
	{
		[global::Il2CppDummyDll.TokenAttribute(Token = "0x4003706")]
		None = 0,
		[global::Il2CppDummyDll.TokenAttribute(Token = "0x4003707")]
		Toilet_Cubicle_Golden = 1,
		[global::Il2CppDummyDll.TokenAttribute(Token = "0x4003708")]
		Prime_Gaming_1 = 2,
		[global::Il2CppDummyDll.TokenAttribute(Token = "0x4003709")]
		Prime_Gaming_2 = 3,
		[global::Il2CppDummyDll.TokenAttribute(Token = "0x400370A")]
		Prime_Gaming_3 = 4,
		[global::Il2CppDummyDll.TokenAttribute(Token = "0x400370B")]
		Prime_Gaming_4 = 5,
		[global::Il2CppDummyDll.TokenAttribute(Token = "0x400370C")]
		Prime_Gaming_5 = 6,
		[global::Il2CppDummyDll.TokenAttribute(Token = "0x400370D")]
		Prime_Gaming_6 = 7,
		[global::Il2CppDummyDll.TokenAttribute(Token = "0x400370E")]
		Prime_Gaming_7 = 8,
		[global::Il2CppDummyDll.TokenAttribute(Token = "0x400370F")]
		Prime_Gaming_8 = 9,
		[global::Il2CppDummyDll.TokenAttribute(Token = "0x4003710")]
		Prime_Gaming_9 = 10,
		[global::Il2CppDummyDll.TokenAttribute(Token = "0x4003711")]
		Prime_Gaming_10 = 11,
		[global::Il2CppDummyDll.TokenAttribute(Token = "0x4003712")]
		Prime_Gaming_11 = 12,
		[global::Il2CppDummyDll.TokenAttribute(Token = "0x4003713")]
		Prime_Gaming_12 = 13,
		[global::Il2CppDummyDll.TokenAttribute(Token = "0x4003714")]
		Halloween_2022 = 14,
		[global::Il2CppDummyDll.TokenAttribute(Token = "0x4003715")]
		Halloween_Pumpkin_Prize = 15,
		[global::Il2CppDummyDll.TokenAttribute(Token = "0x4003716")]
		G2G_Hop_Skotch = 16,
		[global::Il2CppDummyDll.TokenAttribute(Token = "0x4003717")]
		Christmas_2022 = 17,
		[global::Il2CppDummyDll.TokenAttribute(Token = "0x4003718")]
		Christmas_Challenge_Prize = 18,
		[global::Il2CppDummyDll.TokenAttribute(Token = "0x4003719")]
		Switch_Toadstall = 19,
		[global::Il2CppDummyDll.TokenAttribute(Token = "0x400371A")]
		Influencer_Posters_2022 = 20,
		[global::Il2CppDummyDll.TokenAttribute(Token = "0x400371B")]
		China_Reward_Items = 21,
		[global::Il2CppDummyDll.TokenAttribute(Token = "0x400371C")]
		Valentines_2023 = 22,
		[global::Il2CppDummyDll.TokenAttribute(Token = "0x400371D")]
		Valentines_Challenge_Prize = 23,
		[global::Il2CppDummyDll.TokenAttribute(Token = "0x400371E")]
		Community_Hamster_Prize = 24,
		[global::Il2CppDummyDll.TokenAttribute(Token = "0x400371F")]
		SpringCleaning_2023 = 25,
		[global::Il2CppDummyDll.TokenAttribute(Token = "0x4003720")]
		Easter_2023 = 26,
		[global::Il2CppDummyDll.TokenAttribute(Token = "0x4003721")]
		Easter_Challenge_Prize = 27,
		[global::Il2CppDummyDll.TokenAttribute(Token = "0x4003722")]
		DevOnly_Items = 28,
		[global::Il2CppDummyDll.TokenAttribute(Token = "0x4003723")]
		Summer_2023 = 29,
		[global::Il2CppDummyDll.TokenAttribute(Token = "0x4003724")]
		August_2023 = 30,
		[global::Il2CppDummyDll.TokenAttribute(Token = "0x4003725")]
		Cafe_2023 = 31,
		[global::Il2CppDummyDll.TokenAttribute(Token = "0x4003726")]
		Prime_Gaming_13 = 32,
		[global::Il2CppDummyDll.TokenAttribute(Token = "0x4003727")]
		Prime_Gaming_14 = 33,
		[global::Il2CppDummyDll.TokenAttribute(Token = "0x4003728")]
		Community_Cat_Clock = 34,
		[global::Il2CppDummyDll.TokenAttribute(Token = "0x4003729")]
		Challenge_Puzzle = 35,
		[global::Il2CppDummyDll.TokenAttribute(Token = "0x400372A")]
		Challenge_ZeroMoney = 36,
		[global::Il2CppDummyDll.TokenAttribute(Token = "0x400372B")]
		Challenge_SummerSchool = 37,
		[global::Il2CppDummyDll.TokenAttribute(Token = "0x400372C")]
		RoachBurger = 38,
		[global::Il2CppDummyDll.TokenAttribute(Token = "0x400372D")]
		Cheeseball = 39,
		[global::Il2CppDummyDll.TokenAttribute(Token = "0x400372E")]
		MilkMade = 40,
		[global::Il2CppDummyDll.TokenAttribute(Token = "0x400372F")]
		JasmineDance = 41,
		[global::Il2CppDummyDll.TokenAttribute(Token = "0x4003730")]
		KudoshItemsBundle = 42,
		[global::Il2CppDummyDll.TokenAttribute(Token = "0x4003731")]
		HogLogs = 43,
		[global::Il2CppDummyDll.TokenAttribute(Token = "0x4003732")]
		WoodenRobot = 44,
		[global::Il2CppDummyDll.TokenAttribute(Token = "0x4003733")]
		BungleBeaver = 45,
		[global::Il2CppDummyDll.TokenAttribute(Token = "0x4003734")]
		CheesyGoblin = 46,
		[global::Il2CppDummyDll.TokenAttribute(Token = "0x4003735")]
		PepRally = 47,
		[global::Il2CppDummyDll.TokenAttribute(Token = "0x4003736")]
		PrivatePets = 48,
		[global::Il2CppDummyDll.TokenAttribute(Token = "0x4003737")]
		LanternJack = 49,
		[global::Il2CppDummyDll.TokenAttribute(Token = "0x4003738")]
		MeatWizard = 50,
		[global::Il2CppDummyDll.TokenAttribute(Token = "0x4003739")]
		RestorationGarden = 51,
		[global::Il2CppDummyDll.TokenAttribute(Token = "0x400373A")]
		Update_10 = 52,
		[global::Il2CppDummyDll.TokenAttribute(Token = "0x400373B")]
		Update_11 = 53,
		[global::Il2CppDummyDll.TokenAttribute(Token = "0x400373C")]
		Update_12 = 54,
		[global::Il2CppDummyDll.TokenAttribute(Token = "0x400373D")]
		JingleJams_2024 = 55,
		PELTENIACOUNTY_ITEM_DENIM = 56,
	}

	/// <summary>
	/// PlayFab is 0 and is therefore what an unset field of this type holds. The two members are
	/// the only named sources.
	/// </summary>
	[global::Il2CppDummyDll.TokenAttribute(Token = "0x2000D2A")]
	public enum UnlockableSource
	{
		[global::Il2CppDummyDll.TokenAttribute(Token = "0x400373F")]
		PlayFab = 0,
		[global::Il2CppDummyDll.TokenAttribute(Token = "0x4003740")]
		GalmeVo = 1,
	}

	/// <summary>
	/// Names six ways of comparing two values, with Different meaning not equal. Equal is 0, so an
	/// unset field of this type compares for equality.
	/// </summary>
	[global::Il2CppDummyDll.TokenAttribute(Token = "0x2000246")]
	public enum VarOperation
	{
		[global::Il2CppDummyDll.TokenAttribute(Token = "0x40008F7")]
		Equal = 0,
		[global::Il2CppDummyDll.TokenAttribute(Token = "0x40008F8")]
		LessThan = 1,
		[global::Il2CppDummyDll.TokenAttribute(Token = "0x40008F9")]
		MoreThan = 2,
		[global::Il2CppDummyDll.TokenAttribute(Token = "0x40008FA")]
		LessOrEqualThan = 3,
		[global::Il2CppDummyDll.TokenAttribute(Token = "0x40008FB")]
		MoreOrEqualThan = 4,
		[global::Il2CppDummyDll.TokenAttribute(Token = "0x40008FC")]
		Different = 5,
	}

	[global::Il2CppDummyDll.TokenAttribute(Token = "0x2001C60")]
	public class VideoConfig : BELLENO.Core.Serialisation.ScriptableObjectWithID
	{
		/// <summary>
		/// Each element is an Addressables reference typed to VideoClip. The config stores the
		/// references, and a clip is loaded through its reference on request. The array can be
		/// empty, and an element can be an unset reference.
		/// </summary>
		[global::Il2CppDummyDll.TokenAttribute(Token = "0x4008817"), global::Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x20")]
		public UnityEngine.AddressableAssets.AssetReferenceT<UnityEngine.Video.VideoClip>[] Clips;
	}

	/// <summary>
	/// Holds HBAO tuning for three quality tiers and SSAO tuning for two. Each tier repeats the
	/// same field names with a Normal, High or VeryHigh suffix.
	/// </summary>
	[global::Il2CppDummyDll.TokenAttribute(Token = "0x20017A1")]
	public class VideoSettingsConfig : BELLENO.Core.Serialisation.ScriptableObjectWithID
	{
		[global::Il2CppDummyDll.TokenAttribute(Token = "0x4005EF7"), global::Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x20")]
		public float HBAOIntensity_Normal;

		[global::Il2CppDummyDll.TokenAttribute(Token = "0x4005EF8"), global::Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x24")]
		public float HBAOMaxPixelRadius_Normal;

		[global::Il2CppDummyDll.TokenAttribute(Token = "0x4005EF9"), global::Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x28")]
		public float HBAORadius_Normal;

		[global::Il2CppDummyDll.TokenAttribute(Token = "0x4005EFA"), global::Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x2C")]
		public float HBAOBias_Normal;

		[global::Il2CppDummyDll.TokenAttribute(Token = "0x4005EFB"), global::Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x30")]
		public float HBAOBlurSharpness_Normal;

		[global::Il2CppDummyDll.TokenAttribute(Token = "0x4005EFC"), global::Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x34")]
		public float HBAOIntensity_High;

		[global::Il2CppDummyDll.TokenAttribute(Token = "0x4005EFD"), global::Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x38")]
		public float HBAOMaxPixelRadius_High;

		[global::Il2CppDummyDll.TokenAttribute(Token = "0x4005EFE"), global::Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x3C")]
		public float HBAORadius_High;

		[global::Il2CppDummyDll.TokenAttribute(Token = "0x4005EFF"), global::Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x40")]
		public float HBAOBias_High;

		[global::Il2CppDummyDll.TokenAttribute(Token = "0x4005F00"), global::Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x44")]
		public float HBAOBlurSharpness_High;

		[global::Il2CppDummyDll.TokenAttribute(Token = "0x4005F01"), global::Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x48")]
		public float HBAOIntensity_VeryHigh;

		[global::Il2CppDummyDll.TokenAttribute(Token = "0x4005F02"), global::Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x4C")]
		public float HBAOMaxPixelRadius_VeryHigh;

		[global::Il2CppDummyDll.TokenAttribute(Token = "0x4005F03"), global::Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x50")]
		public float HBAORadius_VeryHigh;

		[global::Il2CppDummyDll.TokenAttribute(Token = "0x4005F04"), global::Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x54")]
		public float HBAOBias_VeryHigh;

		[global::Il2CppDummyDll.TokenAttribute(Token = "0x4005F05"), global::Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x58")]
		public float HBAOBlurSharpness_VeryHigh;

		/// <summary>
		/// SSAO values come in Normal and High sets only, with three fields per set against five
		/// for each HBAO set.
		/// </summary>
		[global::Il2CppDummyDll.TokenAttribute(Token = "0x4005F06"), global::Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x5C")]
		public float SSAOIntensity_Normal;

		[global::Il2CppDummyDll.TokenAttribute(Token = "0x4005F07"), global::Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x60")]
		public float SSAODirectLightingStrength_Normal;

		[global::Il2CppDummyDll.TokenAttribute(Token = "0x4005F08"), global::Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x64")]
		public float SSAORadius_Normal;

		[global::Il2CppDummyDll.TokenAttribute(Token = "0x4005F09"), global::Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x68")]
		public float SSAOIntensity_High;

		[global::Il2CppDummyDll.TokenAttribute(Token = "0x4005F0A"), global::Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x6C")]
		public float SSAODirectLightingStrength_High;

		[global::Il2CppDummyDll.TokenAttribute(Token = "0x4005F0B"), global::Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x70")]
		public float SSAORadius_High;

		/// <summary>
		/// The most the camera may zoom out, as a multiple of its default distance.
		/// </summary>
		public float MaxCameraZoomScalar = 1f;

		/// <summary>
		/// HBAO runs at the High and VeryHigh levels, SSAO at the others.
		/// </summary>
		public void SetQualityLevel(QualityLevels.QualityLevel level, HBAORenderFeature hbaoFeature, UnityEngine.Rendering.Universal.ScreenSpaceAmbientOcclusion ssaoFeature)
		{
			// For example, High or VeryHigh gives useHBAO true. Any other QualityLevel value gives
			// false and so selects SSAO.
			bool useHBAO = level == QualityLevels.QualityLevel.High || level == QualityLevels.QualityLevel.VeryHigh;
			// The null-conditional calls skip a feature that was passed as null, and the other
			// feature is still toggled. When both are given, exactly one of them ends up active.
			hbaoFeature?.SetActive(useHBAO);
			// Only activation changes here; the method reads none of the HBAO or SSAO tuning
			// fields of this config.
			ssaoFeature?.SetActive(!useHBAO);
		}
	}

	/// <summary>
	/// Keeps a visitor as plain values: the IDs of its definition, challenge and last logic graph,
	/// plus the eviction flag. The save entry therefore holds no object references.
	/// </summary>
	[global::Il2CppDummyDll.TokenAttribute(Token = "0x20009C8")]
	public struct VisitorSaveData
	{
		[global::Il2CppDummyDll.TokenAttribute(Token = "0x4002694"), global::Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x0")]
		public int ID;

		[global::Il2CppDummyDll.TokenAttribute(Token = "0x4002695"), global::Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x4")]
		public int ChallengeID;

		[global::Il2CppDummyDll.TokenAttribute(Token = "0x4002696"), global::Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x8")]
		public int LastLogicGraphID;

		[global::Il2CppDummyDll.TokenAttribute(Token = "0x4002697"), global::Il2CppDummyDll.FieldOffsetAttribute(Offset = "0xC")]
		public bool HasBeenEvicted;

		/// <summary>
		/// Builds the save entry from a live visitor. A null Definition or LastLogicGraph is stored
		/// as ID 0, so a stored 0 cannot distinguish a missing reference from an object whose ID is
		/// 0. The visitor itself must not be null, because its members are read without a check.
		/// </summary>
		public VisitorSaveData(VisitorInstance visitor)
		{
			ID = visitor.Definition != null ? visitor.Definition.ID : 0;
			// ChallengeID is always 0 from this constructor. A challenge link, if one is needed,
			// has to be written into the struct afterwards.
			ChallengeID = 0;
			LastLogicGraphID = visitor.LastLogicGraph != null ? visitor.LastLogicGraph.ID : 0;
			HasBeenEvicted = visitor.HasBeenEvicted;
		}
	}

	/// <summary>
	/// None is 0, so a default-initialised value means no piece. The other members name kinds of
	/// wall segment, including corners and door and window openings.
	/// </summary>
	[global::Il2CppDummyDll.TokenAttribute(Token = "0x2001CDE")]
	public enum WallPiece
	{
		[global::Il2CppDummyDll.TokenAttribute(Token = "0x4008BC6")]
		None = 0,
		[global::Il2CppDummyDll.TokenAttribute(Token = "0x4008BC7")]
		Wall = 1,
		[global::Il2CppDummyDll.TokenAttribute(Token = "0x4008BC8")]
		CornerInner = 2,
		[global::Il2CppDummyDll.TokenAttribute(Token = "0x4008BC9")]
		CornerOuter = 3,
		[global::Il2CppDummyDll.TokenAttribute(Token = "0x4008BCA")]
		Door = 4,
		[global::Il2CppDummyDll.TokenAttribute(Token = "0x4008BCB")]
		DoubleDoor = 5,
		[global::Il2CppDummyDll.TokenAttribute(Token = "0x4008BCC")]
		Window = 6,
		[global::Il2CppDummyDll.TokenAttribute(Token = "0x4008BCD")]
		WindowLarge = 7,
	}

	/// <summary>
	/// Pairs one waypoint with one edge. Both fields are readonly, so they can be set only while
	/// the link is constructed and stay fixed afterwards.
	/// </summary>
	[global::Il2CppDummyDll.TokenAttribute(Token = "0x20012E0")]
	public class WaypointLink
	{
		[global::Il2CppDummyDll.TokenAttribute(Token = "0x4004F04"), global::Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x10")]
		public readonly WaypointInfo Waypoint;

		[global::Il2CppDummyDll.TokenAttribute(Token = "0x4004F05"), global::Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x18")]
		public readonly WaypointEdge Edge;
	}

	[global::Il2CppDummyDll.TokenAttribute(Token = "0x2000C58")]
	public class WeedsManagerConfig : BELLENO.Core.Serialisation.ScriptableObjectWithID
	{
		/// <summary>
		/// The config only stores values. It does not check that MaxWeeds is positive or that
		/// MinSpawnTime is at most MaxSpawnTime, so any such ordering has to hold in the asset
		/// data.
		/// </summary>
		[global::Il2CppDummyDll.TokenAttribute(Token = "0x4003477"), global::Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x20")]
		public int MaxWeeds;

		[global::Il2CppDummyDll.TokenAttribute(Token = "0x4003478"), global::Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x24")]
		public float MinSpawnTime;

		[global::Il2CppDummyDll.TokenAttribute(Token = "0x4003479"), global::Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x28")]
		public float MaxSpawnTime;

		/// <summary>
		/// Definitions holds GameItemDefinition references directly, and this class does not filter
		/// or deduplicate them.
		/// </summary>
		[global::Il2CppDummyDll.TokenAttribute(Token = "0x400347A"), global::Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x30")]
		public GameItemDefinition[] Definitions;
	}

	/// <summary>
	/// The Serializable attribute lets Unity store instances inline inside other serialised
	/// objects. Weight is a plain float with no range check in this class.
	/// </summary>
	[global::Il2CppDummyDll.TokenAttribute(Token = "0x20009F3"), global::System.Serializable]
	public class WeightedPatientSpawnItem
	{
		[global::Il2CppDummyDll.TokenAttribute(Token = "0x400278A"), global::Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x10")]
		public float Weight;

		[global::Il2CppDummyDll.TokenAttribute(Token = "0x400278B"), global::Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x14")]
		public int PatientDefinitionID;

		/// <summary>
		/// ArrivalMethods holds plain ints, and UseRandomArrivalMethods is a separate flag. Nothing
		/// here ties the two together, so the consumer decides how the flag and the list interact.
		/// </summary>
		[global::Il2CppDummyDll.TokenAttribute(Token = "0x400278C"), global::Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x18")]
		public int[] ArrivalMethods;

		[global::Il2CppDummyDll.TokenAttribute(Token = "0x400278D"), global::Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x20")]
		public bool UseRandomArrivalMethods;

		/// <summary>
		/// SerializeReference is needed because the element type is the interface IPrerequisite,
		/// which Unity's default serialisation cannot store. With it, each element is stored by
		/// reference with its concrete type, and an element can be null.
		/// </summary>
		[global::Il2CppDummyDll.TokenAttribute(Token = "0x400278E"), global::Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x28")]
		[global::UnityEngine.SerializeReference]
		public IPrerequisite[] Prerequisites;
	}

	/// <summary>
	/// Stores Level as an int and XP as a float side by side. The struct does not relate the two,
	/// so keeping XP consistent with Level is up to the code that fills it.
	/// </summary>
	[global::Il2CppDummyDll.TokenAttribute(Token = "0x20017DE")]
	public struct XPLevelSaveData
	{
		[global::Il2CppDummyDll.TokenAttribute(Token = "0x40060F3"), global::Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x0")]
		public int Level;

		[global::Il2CppDummyDll.TokenAttribute(Token = "0x40060F4"), global::Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x4")]
		public float XP;
	}
}
