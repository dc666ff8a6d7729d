/*
 * Gathers the UI sprites for character needs, subgoals, rewards, activities, portraits, grades,
 * happiness and trophies into one asset derived from ScriptableObjectWithID. Unity serializes the
 * public fields, and they are filled in from the inspector. Many icons appear twice. One copy is a
 * Sprite, which Unity loads together with the asset. The other is an AssetReferenceAtlasedSprite,
 * an Addressables handle to a sprite inside an atlas, which stays unloaded until a caller loads
 * it. Nested serializable types hold the threshold-based grade and happiness tables and the
 * course-to-portrait pairs, and typed getters return a Grade, a LocalisedString or a sprite handle
 * from these fields.
 */
using System;
using System.Collections.Generic;
using Il2CppDummyDll;
using BELLENO.Core.Localisation;
using BELLENO.Core.Serialisation;
using UnityEngine;
using UnityEngine.AddressableAssets;
using UnityEngine.Serialization;

namespace JALTETOR.UI;

/// <summary>
/// Fields come in paired blocks: a run of Sprite fields, then a run of ...Reference fields with the
/// same stems in the same order. An icon that must be usable in both forms needs a field in each
/// block, and both must be assigned in the asset.
/// </summary>
[Token(Token = "0x2001DE5")]
public class UISpriteConfig : ScriptableObjectWithID
{
	/// <summary>
	/// One row of the HappinessIcons table: a float threshold with a small and a large icon handle.
	/// The Serializable attribute is what lets Unity save and edit arrays of this class; without it
	/// the HappinessIcons data would not be serialized.
	/// </summary>
	[Serializable]
	[Token(Token = "0x2001DE6")]
	public class Happiness
	{
		/// <summary>
		/// No range or ordering is enforced on this value, so rows can be entered with any
		/// threshold and in any order.
		/// </summary>
		[Token(Token = "0x4009231")]
		[FieldOffset(Offset = "0x10")]
		public float Threshold;

		/// <summary>
		/// IconRef and IconLargeRef are independent handles, so either can be assigned without the
		/// other. Each must be loaded through Addressables before its sprite can be shown.
		/// </summary>
		[Token(Token = "0x4009232")]
		[FieldOffset(Offset = "0x18")]
		public AssetReferenceAtlasedSprite IconRef;

		[Token(Token = "0x4009233")]
		[FieldOffset(Offset = "0x20")]
		public AssetReferenceAtlasedSprite IconLargeRef;
	}

	/// <summary>
	/// One row of the Grades table. It carries two keys, a float Threshold and an EGrade, which
	/// match the float and EGrade overloads of GetGrade. It also holds the localised name and the
	/// icons for that grade.
	/// </summary>
	[Serializable]
	[Token(Token = "0x2001DE7")]
	public class Grade
	{
		/// <summary>
		/// Nothing in this type ties Threshold to Enum, so a row's number and its EGrade agree only
		/// if the asset's data makes them agree.
		/// </summary>
		[Token(Token = "0x4009234")]
		[FieldOffset(Offset = "0x10")]
		public float Threshold;

		[Token(Token = "0x4009235")]
		[FieldOffset(Offset = "0x14")]
		public EGrade Enum;

		[Token(Token = "0x4009236")]
		[FieldOffset(Offset = "0x18")]
		public LocalisedString DisplayName;

		/// <summary>
		/// Icon and AlternativeIcon are loaded with the asset. The float-score getters GetGradeIcon
		/// and GetGradeAlternativeIcon return the handle type, so their result comes from
		/// IconReference and AlternativeIconReference, not from these two Sprites.
		/// </summary>
		[Token(Token = "0x4009237")]
		[FieldOffset(Offset = "0x28")]
		public Sprite Icon;

		[Token(Token = "0x4009238")]
		[FieldOffset(Offset = "0x30")]
		public Sprite AlternativeIcon;

		[Token(Token = "0x4009239")]
		[FieldOffset(Offset = "0x38")]
		public AssetReferenceAtlasedSprite IconReference;

		[Token(Token = "0x400923A")]
		[FieldOffset(Offset = "0x40")]
		public AssetReferenceAtlasedSprite AlternativeIconReference;
	}

	/// <summary>
	/// Pairs a course ID with a student portrait handle inside IconPhotoStudents. Because this is a
	/// struct, copying an element into a local and editing it leaves the array unchanged. Assign
	/// through IconPhotoStudents[i] instead, which edits the element in place.
	/// </summary>
	[Serializable]
	[Token(Token = "0x2001DE8")]
	public struct IconPhotoStudent
	{
		[Token(Token = "0x400923B")]
		[FieldOffset(Offset = "0x0")]
		public int CourseID;

		[Token(Token = "0x400923C")]
		[FieldOffset(Offset = "0x8")]
		public AssetReferenceAtlasedSprite ImageReference;
	}

	/// <summary>
	/// First of twelve negative stat Sprites, Energy through Speed. The block starting at
	/// IconNegativeEnergyReference has the same twelve stems as handles.
	/// </summary>
	[Token(Token = "0x40091A0")]
	[FieldOffset(Offset = "0x20")]
	public Sprite IconNegativeEnergy;

	[Token(Token = "0x40091A1")]
	[FieldOffset(Offset = "0x28")]
	public Sprite IconNegativeHappiness;

	[Token(Token = "0x40091A2")]
	[FieldOffset(Offset = "0x30")]
	public Sprite IconNegativeHunger;

	[Token(Token = "0x40091A3")]
	[FieldOffset(Offset = "0x38")]
	public Sprite IconNegativeHygiene;

	/// <summary>
	/// FormerlySerializedAs lets Unity load values still stored under IconNegativeRecreation into
	/// this field. Removing the attribute would leave this sprite empty in any asset whose data
	/// still uses the old name.
	/// </summary>
	[Token(Token = "0x40091A4")]
	[FieldOffset(Offset = "0x40")]
	[FormerlySerializedAs(oldName: "IconNegativeRecreation")]
	public Sprite IconNegativeFun;

	[Token(Token = "0x40091A5")]
	[FieldOffset(Offset = "0x48")]
	public Sprite IconNegativeThirst;

	[Token(Token = "0x40091A6")]
	[FieldOffset(Offset = "0x50")]
	public Sprite IconNegativeToilet;

	[Token(Token = "0x40091A7")]
	[FieldOffset(Offset = "0x58")]
	public Sprite IconNegativeHealth;

	[Token(Token = "0x40091A8")]
	[FieldOffset(Offset = "0x60")]
	public Sprite IconNegativeXP;

	[Token(Token = "0x40091A9")]
	[FieldOffset(Offset = "0x68")]
	public Sprite IconNegativeTemperature;

	[Token(Token = "0x40091AA")]
	[FieldOffset(Offset = "0x70")]
	public Sprite IconNegativeAttractiveness;

	[Token(Token = "0x40091AB")]
	[FieldOffset(Offset = "0x78")]
	public Sprite IconNegativeSpeed;

	/// <summary>
	/// Handle twins of the twelve negative Sprites, in the same order. IconNegativeFunReference has
	/// no FormerlySerializedAs, so it reads only data saved under its current name.
	/// </summary>
	[Token(Token = "0x40091AC")]
	[FieldOffset(Offset = "0x80")]
	public AssetReferenceAtlasedSprite IconNegativeEnergyReference;

	[Token(Token = "0x40091AD")]
	[FieldOffset(Offset = "0x88")]
	public AssetReferenceAtlasedSprite IconNegativeHappinessReference;

	[Token(Token = "0x40091AE")]
	[FieldOffset(Offset = "0x90")]
	public AssetReferenceAtlasedSprite IconNegativeHungerReference;

	[Token(Token = "0x40091AF")]
	[FieldOffset(Offset = "0x98")]
	public AssetReferenceAtlasedSprite IconNegativeHygieneReference;

	[Token(Token = "0x40091B0")]
	[FieldOffset(Offset = "0xA0")]
	public AssetReferenceAtlasedSprite IconNegativeFunReference;

	[Token(Token = "0x40091B1")]
	[FieldOffset(Offset = "0xA8")]
	public AssetReferenceAtlasedSprite IconNegativeThirstReference;

	[Token(Token = "0x40091B2")]
	[FieldOffset(Offset = "0xB0")]
	public AssetReferenceAtlasedSprite IconNegativeToiletReference;

	[Token(Token = "0x40091B3")]
	[FieldOffset(Offset = "0xB8")]
	public AssetReferenceAtlasedSprite IconNegativeHealthReference;

	[Token(Token = "0x40091B4")]
	[FieldOffset(Offset = "0xC0")]
	public AssetReferenceAtlasedSprite IconNegativeXPReference;

	[Token(Token = "0x40091B5")]
	[FieldOffset(Offset = "0xC8")]
	public AssetReferenceAtlasedSprite IconNegativeTemperatureReference;

	[Token(Token = "0x40091B6")]
	[FieldOffset(Offset = "0xD0")]
	public AssetReferenceAtlasedSprite IconNegativeAttractivenessReference;

	[Token(Token = "0x40091B7")]
	[FieldOffset(Offset = "0xD8")]
	public AssetReferenceAtlasedSprite IconNegativeSpeedReference;

	/// <summary>
	/// Fourteen positive stat Sprites: the twelve negative stems plus Environment and SelfStudy,
	/// which have no negative field at all.
	/// </summary>
	[Token(Token = "0x40091B8")]
	[FieldOffset(Offset = "0xE0")]
	public Sprite IconPositiveEnergy;

	[Token(Token = "0x40091B9")]
	[FieldOffset(Offset = "0xE8")]
	public Sprite IconPositiveEnvironment;

	[Token(Token = "0x40091BA")]
	[FieldOffset(Offset = "0xF0")]
	public Sprite IconPositiveHappiness;

	[Token(Token = "0x40091BB")]
	[FieldOffset(Offset = "0xF8")]
	public Sprite IconPositiveHunger;

	[Token(Token = "0x40091BC")]
	[FieldOffset(Offset = "0x100")]
	public Sprite IconPositiveHygiene;

	/// <summary>
	/// Same old-name mapping as IconNegativeFun, here reading data saved as IconPositiveRecreation.
	/// </summary>
	[Token(Token = "0x40091BD")]
	[FieldOffset(Offset = "0x108")]
	[FormerlySerializedAs(oldName: "IconPositiveRecreation")]
	public Sprite IconPositiveFun;

	[Token(Token = "0x40091BE")]
	[FieldOffset(Offset = "0x110")]
	public Sprite IconPositiveThirst;

	[Token(Token = "0x40091BF")]
	[FieldOffset(Offset = "0x118")]
	public Sprite IconPositiveToilet;

	[Token(Token = "0x40091C0")]
	[FieldOffset(Offset = "0x120")]
	public Sprite IconPositiveHealth;

	[Token(Token = "0x40091C1")]
	[FieldOffset(Offset = "0x128")]
	public Sprite IconPositiveXP;

	[Token(Token = "0x40091C2")]
	[FieldOffset(Offset = "0x130")]
	public Sprite IconPositiveSelfStudy;

	[Token(Token = "0x40091C3")]
	[FieldOffset(Offset = "0x138")]
	public Sprite IconPositiveTemperature;

	[Token(Token = "0x40091C4")]
	[FieldOffset(Offset = "0x140")]
	public Sprite IconPositiveAttractiveness;

	[Token(Token = "0x40091C5")]
	[FieldOffset(Offset = "0x148")]
	public Sprite IconPositiveSpeed;

	/// <summary>
	/// Handle twins of the fourteen positive Sprites above, same stems and order, Environment and
	/// SelfStudy included.
	/// </summary>
	[Token(Token = "0x40091C6")]
	[FieldOffset(Offset = "0x150")]
	public AssetReferenceAtlasedSprite IconPositiveEnergyReference;

	[Token(Token = "0x40091C7")]
	[FieldOffset(Offset = "0x158")]
	public AssetReferenceAtlasedSprite IconPositiveEnvironmentReference;

	[Token(Token = "0x40091C8")]
	[FieldOffset(Offset = "0x160")]
	public AssetReferenceAtlasedSprite IconPositiveHappinessReference;

	[Token(Token = "0x40091C9")]
	[FieldOffset(Offset = "0x168")]
	public AssetReferenceAtlasedSprite IconPositiveHungerReference;

	[Token(Token = "0x40091CA")]
	[FieldOffset(Offset = "0x170")]
	public AssetReferenceAtlasedSprite IconPositiveHygieneReference;

	[Token(Token = "0x40091CB")]
	[FieldOffset(Offset = "0x178")]
	public AssetReferenceAtlasedSprite IconPositiveFunReference;

	[Token(Token = "0x40091CC")]
	[FieldOffset(Offset = "0x180")]
	public AssetReferenceAtlasedSprite IconPositiveThirstReference;

	[Token(Token = "0x40091CD")]
	[FieldOffset(Offset = "0x188")]
	public AssetReferenceAtlasedSprite IconPositiveToiletReference;

	[Token(Token = "0x40091CE")]
	[FieldOffset(Offset = "0x190")]
	public AssetReferenceAtlasedSprite IconPositiveHealthReference;

	[Token(Token = "0x40091CF")]
	[FieldOffset(Offset = "0x198")]
	public AssetReferenceAtlasedSprite IconPositiveXPReference;

	[Token(Token = "0x40091D0")]
	[FieldOffset(Offset = "0x1A0")]
	public AssetReferenceAtlasedSprite IconPositiveSelfStudyReference;

	[Token(Token = "0x40091D1")]
	[FieldOffset(Offset = "0x1A8")]
	public AssetReferenceAtlasedSprite IconPositiveTemperatureReference;

	[Token(Token = "0x40091D2")]
	[FieldOffset(Offset = "0x1B0")]
	public AssetReferenceAtlasedSprite IconPositiveAttractivenessReference;

	[Token(Token = "0x40091D3")]
	[FieldOffset(Offset = "0x1B8")]
	public AssetReferenceAtlasedSprite IconPositiveSpeedReference;

	/// <summary>
	/// Seven Sprites for relationship and power boost icons. The handle block after them has these
	/// seven plus Training, Maintenance and Treatment. Those three exist only as handles, so
	/// showing them always requires loading the reference.
	/// </summary>
	[Token(Token = "0x40091D4")]
	[FieldOffset(Offset = "0x1C0")]
	public Sprite IconRelationshipPlatonic;

	[Token(Token = "0x40091D5")]
	[FieldOffset(Offset = "0x1C8")]
	public Sprite IconRelationshipRomantic;

	[Token(Token = "0x40091D6")]
	[FieldOffset(Offset = "0x1D0")]
	public Sprite IconPowerBoostLearning;

	[Token(Token = "0x40091D7")]
	[FieldOffset(Offset = "0x1D8")]
	public Sprite IconPowerBoostMedical;

	[Token(Token = "0x40091D8")]
	[FieldOffset(Offset = "0x1E0")]
	public Sprite IconPowerBoostPastoral;

	[Token(Token = "0x40091D9")]
	[FieldOffset(Offset = "0x1E8")]
	public Sprite IconPowerBoostResearch;

	[Token(Token = "0x40091DA")]
	[FieldOffset(Offset = "0x1F0")]
	public Sprite IconPowerBoostMarketing;

	[Token(Token = "0x40091DB")]
	[FieldOffset(Offset = "0x1F8")]
	public AssetReferenceAtlasedSprite IconRelationshipPlatonicReference;

	[Token(Token = "0x40091DC")]
	[FieldOffset(Offset = "0x200")]
	public AssetReferenceAtlasedSprite IconRelationshipRomanticReference;

	[Token(Token = "0x40091DD")]
	[FieldOffset(Offset = "0x208")]
	public AssetReferenceAtlasedSprite IconPowerBoostLearningReference;

	[Token(Token = "0x40091DE")]
	[FieldOffset(Offset = "0x210")]
	public AssetReferenceAtlasedSprite IconPowerBoostMedicalReference;

	[Token(Token = "0x40091DF")]
	[FieldOffset(Offset = "0x218")]
	public AssetReferenceAtlasedSprite IconPowerBoostPastoralReference;

	[Token(Token = "0x40091E0")]
	[FieldOffset(Offset = "0x220")]
	public AssetReferenceAtlasedSprite IconPowerBoostResearchReference;

	[Token(Token = "0x40091E1")]
	[FieldOffset(Offset = "0x228")]
	public AssetReferenceAtlasedSprite IconPowerBoostMarketingReference;

	/// <summary>
	/// First of the three power boost handles with no Sprite field beside them.
	/// </summary>
	[Token(Token = "0x40091E2")]
	[FieldOffset(Offset = "0x230")]
	public AssetReferenceAtlasedSprite IconPowerBoostTrainingReference;

	[Token(Token = "0x40091E3")]
	[FieldOffset(Offset = "0x238")]
	public AssetReferenceAtlasedSprite IconPowerBoostMaintenanceReference;

	[Token(Token = "0x40091E4")]
	[FieldOffset(Offset = "0x240")]
	public AssetReferenceAtlasedSprite IconPowerBoostTreatmentReference;

	/// <summary>
	/// Eleven subgoal Sprites: ten attribute-improvement icons plus EarnXP. Each has a ...Reference
	/// twin in the next block.
	/// </summary>
	[Token(Token = "0x40091E5")]
	[FieldOffset(Offset = "0x248")]
	public Sprite SubgoalIcon_ImproveAttributeDrink;

	[Token(Token = "0x40091E6")]
	[FieldOffset(Offset = "0x250")]
	public Sprite SubgoalIcon_ImproveAttributeEnergy;

	[Token(Token = "0x40091E7")]
	[FieldOffset(Offset = "0x258")]
	public Sprite SubgoalIcon_ImproveAttributeFood;

	[Token(Token = "0x40091E8")]
	[FieldOffset(Offset = "0x260")]
	public Sprite SubgoalIcon_ImproveAttributeHappiness;

	[Token(Token = "0x40091E9")]
	[FieldOffset(Offset = "0x268")]
	public Sprite SubgoalIcon_ImproveAttributeHealth;

	[Token(Token = "0x40091EA")]
	[FieldOffset(Offset = "0x270")]
	public Sprite SubgoalIcon_ImproveAttributeHygiene;

	[Token(Token = "0x40091EB")]
	[FieldOffset(Offset = "0x278")]
	public Sprite SubgoalIcon_ImproveAttributeLitter;

	/// <summary>
	/// Reads data saved under SubgoalIcon_ImproveAttributeRecreation. The matching Reference field
	/// has no such mapping.
	/// </summary>
	[Token(Token = "0x40091EC")]
	[FieldOffset(Offset = "0x280")]
	[FormerlySerializedAs(oldName: "SubgoalIcon_ImproveAttributeRecreation")]
	public Sprite SubgoalIcon_ImproveAttributeFun;

	[Token(Token = "0x40091ED")]
	[FieldOffset(Offset = "0x288")]
	public Sprite SubgoalIcon_ImproveAttributeSober;

	[Token(Token = "0x40091EE")]
	[FieldOffset(Offset = "0x290")]
	public Sprite SubgoalIcon_ImproveAttributeToiletComfort;

	[Token(Token = "0x40091EF")]
	[FieldOffset(Offset = "0x298")]
	public Sprite SubgoalIcon_EarnXP;

	[Token(Token = "0x40091F0")]
	[FieldOffset(Offset = "0x2A0")]
	public AssetReferenceAtlasedSprite SubgoalIcon_ImproveAttributeDrinkReference;

	[Token(Token = "0x40091F1")]
	[FieldOffset(Offset = "0x2A8")]
	public AssetReferenceAtlasedSprite SubgoalIcon_ImproveAttributeEnergyReference;

	[Token(Token = "0x40091F2")]
	[FieldOffset(Offset = "0x2B0")]
	public AssetReferenceAtlasedSprite SubgoalIcon_ImproveAttributeFoodReference;

	[Token(Token = "0x40091F3")]
	[FieldOffset(Offset = "0x2B8")]
	public AssetReferenceAtlasedSprite SubgoalIcon_ImproveAttributeHappinessReference;

	[Token(Token = "0x40091F4")]
	[FieldOffset(Offset = "0x2C0")]
	public AssetReferenceAtlasedSprite SubgoalIcon_ImproveAttributeHealthReference;

	[Token(Token = "0x40091F5")]
	[FieldOffset(Offset = "0x2C8")]
	public AssetReferenceAtlasedSprite SubgoalIcon_ImproveAttributeHygieneReference;

	[Token(Token = "0x40091F6")]
	[FieldOffset(Offset = "0x2D0")]
	public AssetReferenceAtlasedSprite SubgoalIcon_ImproveAttributeLitterReference;

	[Token(Token = "0x40091F7")]
	[FieldOffset(Offset = "0x2D8")]
	public AssetReferenceAtlasedSprite SubgoalIcon_ImproveAttributeFunReference;

	[Token(Token = "0x40091F8")]
	[FieldOffset(Offset = "0x2E0")]
	public AssetReferenceAtlasedSprite SubgoalIcon_ImproveAttributeSoberReference;

	[Token(Token = "0x40091F9")]
	[FieldOffset(Offset = "0x2E8")]
	public AssetReferenceAtlasedSprite SubgoalIcon_ImproveAttributeToiletComfortReference;

	[Token(Token = "0x40091FA")]
	[FieldOffset(Offset = "0x2F0")]
	public AssetReferenceAtlasedSprite SubgoalIcon_EarnXPReference;

	/// <summary>
	/// Four reward Sprites (Kudosh, Cash, Rep, Applicants). The next four fields hold their handles
	/// in the same order.
	/// </summary>
	[Token(Token = "0x40091FB")]
	[FieldOffset(Offset = "0x2F8")]
	public Sprite RewardIcon_Kudosh;

	[Token(Token = "0x40091FC")]
	[FieldOffset(Offset = "0x300")]
	public Sprite RewardIcon_Cash;

	[Token(Token = "0x40091FD")]
	[FieldOffset(Offset = "0x308")]
	public Sprite RewardIcon_Rep;

	[Token(Token = "0x40091FE")]
	[FieldOffset(Offset = "0x310")]
	public Sprite RewardIcon_Applicants;

	[Token(Token = "0x40091FF")]
	[FieldOffset(Offset = "0x318")]
	public AssetReferenceAtlasedSprite RewardIcon_KudoshReference;

	[Token(Token = "0x4009200")]
	[FieldOffset(Offset = "0x320")]
	public AssetReferenceAtlasedSprite RewardIcon_CashReference;

	[Token(Token = "0x4009201")]
	[FieldOffset(Offset = "0x328")]
	public AssetReferenceAtlasedSprite RewardIcon_RepReference;

	[Token(Token = "0x4009202")]
	[FieldOffset(Offset = "0x330")]
	public AssetReferenceAtlasedSprite RewardIcon_ApplicantsReference;

	/// <summary>
	/// Four activity Sprites followed by their four handles. A separate activity block begins at
	/// ActivityIcon_ExtraTuition.
	/// </summary>
	[Token(Token = "0x4009203")]
	[FieldOffset(Offset = "0x338")]
	public Sprite ActivityIcon_Missing;

	[Token(Token = "0x4009204")]
	[FieldOffset(Offset = "0x340")]
	public Sprite ActivityIcon_LookingForWork;

	[Token(Token = "0x4009205")]
	[FieldOffset(Offset = "0x348")]
	public Sprite ActivityIcon_OnABreak;

	[Token(Token = "0x4009206")]
	[FieldOffset(Offset = "0x350")]
	public Sprite ActivityIcon_LeavingCampus;

	[Token(Token = "0x4009207")]
	[FieldOffset(Offset = "0x358")]
	public AssetReferenceAtlasedSprite ActivityIcon_MissingReference;

	[Token(Token = "0x4009208")]
	[FieldOffset(Offset = "0x360")]
	public AssetReferenceAtlasedSprite ActivityIcon_LookingForWorkReference;

	[Token(Token = "0x4009209")]
	[FieldOffset(Offset = "0x368")]
	public AssetReferenceAtlasedSprite ActivityIcon_OnABreakReference;

	[Token(Token = "0x400920A")]
	[FieldOffset(Offset = "0x370")]
	public AssetReferenceAtlasedSprite ActivityIcon_LeavingCampusReference;

	/// <summary>
	/// Five activity Sprites whose handle block is longer. It also holds SelfStudyTooFarAway,
	/// BgUrgent, BgWant and TimeTable_FreeTime, none of which has a Sprite form.
	/// </summary>
	[Token(Token = "0x400920B")]
	[FieldOffset(Offset = "0x378")]
	public Sprite ActivityIcon_ExtraTuition;

	[Token(Token = "0x400920C")]
	[FieldOffset(Offset = "0x380")]
	public Sprite ActivityIcon_SelfStudy;

	[Token(Token = "0x400920D")]
	[FieldOffset(Offset = "0x388")]
	public Sprite ActivityIcon_Idle;

	[Token(Token = "0x400920E")]
	[FieldOffset(Offset = "0x390")]
	public Sprite ActivityIcon_MeetUpPlatonic;

	[Token(Token = "0x400920F")]
	[FieldOffset(Offset = "0x398")]
	public Sprite ActivityIcon_MeetUpRomantic;

	[Token(Token = "0x4009210")]
	[FieldOffset(Offset = "0x3A0")]
	public AssetReferenceAtlasedSprite ActivityIcon_ExtraTuitionReference;

	[Token(Token = "0x4009211")]
	[FieldOffset(Offset = "0x3A8")]
	public AssetReferenceAtlasedSprite ActivityIcon_SelfStudyReference;

	/// <summary>
	/// Placed between the SelfStudy and Idle handles but has no Sprite twin, so it can only be
	/// shown by loading the handle.
	/// </summary>
	[Token(Token = "0x4009212")]
	[FieldOffset(Offset = "0x3B0")]
	public AssetReferenceAtlasedSprite ActivityIcon_SelfStudyTooFarAwayReference;

	[Token(Token = "0x4009213")]
	[FieldOffset(Offset = "0x3B8")]
	public AssetReferenceAtlasedSprite ActivityIcon_IdleReference;

	[Token(Token = "0x4009214")]
	[FieldOffset(Offset = "0x3C0")]
	public AssetReferenceAtlasedSprite ActivityIcon_MeetUpPlatonicReference;

	[Token(Token = "0x4009215")]
	[FieldOffset(Offset = "0x3C8")]
	public AssetReferenceAtlasedSprite ActivityIcon_MeetUpRomanticReference;

	[Token(Token = "0x4009216")]
	[FieldOffset(Offset = "0x3D0")]
	public AssetReferenceAtlasedSprite ActivityIcon_BgUrgentReference;

	[Token(Token = "0x4009217")]
	[FieldOffset(Offset = "0x3D8")]
	public AssetReferenceAtlasedSprite ActivityIcon_BgWantReference;

	[Token(Token = "0x4009218")]
	[FieldOffset(Offset = "0x3E0")]
	public AssetReferenceAtlasedSprite TimeTable_FreeTimeReference;

	/// <summary>
	/// Portrait Sprites for the empty slot, teacher, assistant, janitor and visitor. The handle
	/// block repeats these and adds IconPhotoPatientReference, which has no Sprite form.
	/// </summary>
	[Token(Token = "0x4009219")]
	[FieldOffset(Offset = "0x3E8")]
	public Sprite IconEmptyCharacterPhoto;

	[Token(Token = "0x400921A")]
	[FieldOffset(Offset = "0x3F0")]
	public Sprite IconPhotoStaffTeacher;

	[Token(Token = "0x400921B")]
	[FieldOffset(Offset = "0x3F8")]
	public Sprite IconPhotoStaffAssistant;

	[Token(Token = "0x400921C")]
	[FieldOffset(Offset = "0x400")]
	public Sprite IconPhotoStaffJanitor;

	[Token(Token = "0x400921D")]
	[FieldOffset(Offset = "0x408")]
	public Sprite IconPhotoVisitor;

	/// <summary>
	/// Student portraits as loaded Sprites in a list with no course key. The course-keyed handles
	/// live in IconPhotoStudents, a separate field, so the two are edited and sized independently.
	/// </summary>
	[Token(Token = "0x400921E")]
	[FieldOffset(Offset = "0x410")]
	public List<Sprite> IconPhotoStudentImages;

	[Token(Token = "0x400921F")]
	[FieldOffset(Offset = "0x418")]
	public AssetReferenceAtlasedSprite IconEmptyCharacterPhotoReference;

	[Token(Token = "0x4009220")]
	[FieldOffset(Offset = "0x420")]
	public AssetReferenceAtlasedSprite IconPhotoStaffTeacherReference;

	[Token(Token = "0x4009221")]
	[FieldOffset(Offset = "0x428")]
	public AssetReferenceAtlasedSprite IconPhotoStaffAssistantReference;

	[Token(Token = "0x4009222")]
	[FieldOffset(Offset = "0x430")]
	public AssetReferenceAtlasedSprite IconPhotoStaffJanitorReference;

	[Token(Token = "0x4009223")]
	[FieldOffset(Offset = "0x438")]
	public AssetReferenceAtlasedSprite IconPhotoVisitorReference;

	[Token(Token = "0x4009224")]
	[FieldOffset(Offset = "0x440")]
	public AssetReferenceAtlasedSprite IconPhotoPatientReference;

	/// <summary>
	/// The only field holding CourseID values; GetPhotoSprite(CourseDefinition) takes a course.
	/// Nothing here prevents two entries from sharing a CourseID, or a course from having no entry.
	/// </summary>
	[Token(Token = "0x4009225")]
	[FieldOffset(Offset = "0x448")]
	public IconPhotoStudent[] IconPhotoStudents;

	/// <summary>
	/// Grade rows. Nothing enforces ordering by Threshold or a single row per EGrade, so the
	/// entered data determines what either GetGrade overload can find.
	/// </summary>
	[Token(Token = "0x4009226")]
	[FieldOffset(Offset = "0x450")]
	[SerializeField]
	public Grade[] Grades;

	/// <summary>
	/// Happiness rows, read with a float happiness value by the happiness getters below.
	/// </summary>
	[Token(Token = "0x4009227")]
	[FieldOffset(Offset = "0x458")]
	public Happiness[] HappinessIcons;

	/// <summary>
	/// Eight trophy handles, None, Bronze, Silver and Gold in small and Large sizes. None of them
	/// has a Sprite form. GetTrophyIcon and GetTrophyIconLarge take the same EChallengeTrophy and
	/// return this handle type.
	/// </summary>
	[Token(Token = "0x4009228")]
	[FieldOffset(Offset = "0x460")]
	public AssetReferenceAtlasedSprite TrophyNone;

	[Token(Token = "0x4009229")]
	[FieldOffset(Offset = "0x468")]
	public AssetReferenceAtlasedSprite TrophyBronze;

	[Token(Token = "0x400922A")]
	[FieldOffset(Offset = "0x470")]
	public AssetReferenceAtlasedSprite TrophySilver;

	[Token(Token = "0x400922B")]
	[FieldOffset(Offset = "0x478")]
	public AssetReferenceAtlasedSprite TrophyGold;

	[Token(Token = "0x400922C")]
	[FieldOffset(Offset = "0x480")]
	public AssetReferenceAtlasedSprite TrophyNoneLarge;

	[Token(Token = "0x400922D")]
	[FieldOffset(Offset = "0x488")]
	public AssetReferenceAtlasedSprite TrophyBronzeLarge;

	[Token(Token = "0x400922E")]
	[FieldOffset(Offset = "0x490")]
	public AssetReferenceAtlasedSprite TrophySilverLarge;

	[Token(Token = "0x400922F")]
	[FieldOffset(Offset = "0x498")]
	public AssetReferenceAtlasedSprite TrophyGoldLarge;

	/// <summary>
	/// A single handle with no Sprite form and no getter in this class, so it is reached only
	/// through this public field.
	/// </summary>
	[Token(Token = "0x4009230")]
	[FieldOffset(Offset = "0x4A0")]
	public AssetReferenceAtlasedSprite CampusLevelIconReference;

	/// <summary>
	/// The result is a Grade reference and can be null, so check it before reading Threshold, Enum
	/// or the icons.
	/// </summary>
	[Token(Token = "0x600958B")]
	[Address(RVA = "0x10D28A0", Offset = "0x10D12A0", VA = "0x1810D28A0")]
	public Grade GetGrade(float score)
	{
		return null;
	}

	/// <summary>
	/// An argument whose static type is EGrade binds to this overload and not the float one,
	/// because C# has no implicit conversion from an enum to float.
	/// </summary>
	[Token(Token = "0x600958C")]
	[Address(RVA = "0x10D29B0", Offset = "0x10D13B0", VA = "0x1810D29B0")]
	public Grade GetGrade(EGrade gradeEnum)
	{
		return null;
	}

	/// <summary>
	/// Takes the same float score as GetGrade(float) and returns the LocalisedString type that
	/// Grade.DisplayName holds.
	/// </summary>
	[Token(Token = "0x600958D")]
	[Address(RVA = "0x10D2A30", Offset = "0x10D1430", VA = "0x1810D2A30")]
	public LocalisedString GetGradeDisplayName(float score)
	{
		return default(LocalisedString);
	}

	/// <summary>
	/// Returns an Addressables handle, not a Sprite. The caller has to load it, for example with
	/// LoadAssetAsync, before display, and release it when done.
	/// </summary>
	[Token(Token = "0x600958E")]
	[Address(RVA = "0x10D2A70", Offset = "0x10D1470", VA = "0x1810D2A70")]
	public AssetReferenceAtlasedSprite GetGradeIcon(float score)
	{
		return null;
	}

	/// <summary>
	/// Same float parameter and handle return type as GetGradeIcon. Load it before display just the
	/// same.
	/// </summary>
	[Token(Token = "0x600958F")]
	[Address(RVA = "0x10D2A90", Offset = "0x10D1490", VA = "0x1810D2A90")]
	public AssetReferenceAtlasedSprite GetGradeAlternativeIcon(float score)
	{
		return null;
	}

	/// <summary>
	/// GetHappinessIcon and GetLargeHappinessIcon take the same float and both return handles,
	/// matching the IconRef and IconLargeRef fields of a Happiness row.
	/// </summary>
	[Token(Token = "0x6009590")]
	[Address(RVA = "0x10D2AB0", Offset = "0x10D14B0", VA = "0x1810D2AB0")]
	public AssetReferenceAtlasedSprite GetHappinessIcon(float happiness)
	{
		return null;
	}

	[Token(Token = "0x6009591")]
	[Address(RVA = "0x10D2AD0", Offset = "0x10D14D0", VA = "0x1810D2AD0")]
	public AssetReferenceAtlasedSprite GetLargeHappinessIcon(float happiness)
	{
		return null;
	}

	/// <summary>
	/// Private, so code outside this class reaches the Happiness rows only through the public
	/// HappinessIcons array or the two public happiness getters.
	/// </summary>
	[Token(Token = "0x6009592")]
	[Address(RVA = "0x10D2AF0", Offset = "0x10D14F0", VA = "0x1810D2AF0")]
	private Happiness GetHappiness(float happiness)
	{
		return null;
	}

	/// <summary>
	/// The three GetPhotoSprite overloads take a CharacterInstance, an EStaffType or a
	/// CourseDefinition. C# picks one from the argument's compile-time type, not its runtime type.
	/// </summary>
	[Token(Token = "0x6009593")]
	[Address(RVA = "0x10D2C20", Offset = "0x10D1620", VA = "0x1810D2C20")]
	public AssetReferenceAtlasedSprite GetPhotoSprite(CharacterInstance instance)
	{
		return null;
	}

	[Token(Token = "0x6009594")]
	[Address(RVA = "0x10D2E90", Offset = "0x10D1890", VA = "0x1810D2E90")]
	public AssetReferenceAtlasedSprite GetPhotoSprite(EStaffType type)
	{
		return null;
	}

	[Token(Token = "0x6009595")]
	[Address(RVA = "0x10D2EC0", Offset = "0x10D18C0", VA = "0x1810D2EC0")]
	public AssetReferenceAtlasedSprite GetPhotoSprite(CourseDefinition course)
	{
		return null;
	}

	/// <summary>
	/// Returns a handle for one of the four small trophy stems; GetTrophyIconLarge takes the same
	/// EChallengeTrophy for the Large set.
	/// </summary>
	[Token(Token = "0x6009596")]
	[Address(RVA = "0x10D2F40", Offset = "0x10D1940", VA = "0x1810D2F40")]
	public AssetReferenceAtlasedSprite GetTrophyIcon(EChallengeTrophy trophy)
	{
		return null;
	}

	[Token(Token = "0x6009597")]
	[Address(RVA = "0x10D3020", Offset = "0x10D1A20", VA = "0x1810D3020")]
	public AssetReferenceAtlasedSprite GetTrophyIconLarge(EChallengeTrophy trophy)
	{
		return null;
	}
}
