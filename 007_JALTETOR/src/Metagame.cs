/*
 * Keeps the state of one career in play: kudosh and career point totals, unlocked ids and room
 * types, the rooms, items, courses, qualifications, training and campus events on offer, research
 * projects, per-level state and stars, and delegate fields that outside code can hook for each
 * kind of change. The static Instance stays null until Create runs. Create builds a Metagame from
 * a config, gives it its own copy of the level list, runs SetupForNewCareer when asked, and
 * publishes it as Instance, replacing any earlier one. Changes that need saving are graded by
 * UnsavedChangesImportanceLevel, next to four private unsaved-changes flags.
 */
using JALTETOR.Save;
using System;
using System.Collections.Generic;
using UnityEngine;
using BELLENO.Core;
using BELLENO.Core.Utils;
using BELLENO.Core.Audio;

namespace JALTETOR
{
	public partial class Metagame : BELLENO.Core.Utils.MustCallDestroy, BELLENO.Core.IGameSystemUpdate, BELLENO.Core.IGameSystem
	{
		/// <summary>
		/// As a HashSet, adding an id that is already present leaves the set unchanged and returns
		/// false, so one id is held once however often it is added; readonly fixes the reference,
		/// not the contents.
		/// </summary>
		[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x18")]
		private readonly System.Collections.Generic.HashSet<long> _unlockedIDs;
		/// <summary>
		/// Assignable only while the object is being constructed; the config object it points to
		/// can still be changed through this reference.
		/// </summary>
		[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x20")]
		public readonly JALTETOR.MetagameConfig Config;
		/// <summary>
		/// Unlike the collections around it, this field is not readonly, so any holder of the
		/// Metagame can replace it.
		/// </summary>
		[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x28")]
		public OnlineMetadataMetagame Metadata;
		/// <summary>
		/// A List keeps insertion order and allows the same room id twice, and Contains scans every
		/// entry, whereas AvailableRoomTypes below is a set with lookups that don't grow with its
		/// size.
		/// </summary>
		[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x48")]
		public readonly System.Collections.Generic.List<int> AvailableRooms;
		[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x50")]
		public readonly System.Collections.Generic.HashSet<JALTETOR.RoomType> AvailableRoomTypes;
		/// <summary>
		/// Item ids are 64-bit here, the same type taken by AddItemDefinition, RemoveItemDefinition
		/// and the long overloads of HasUnlocked and UnlockItem.
		/// </summary>
		[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x58")]
		public readonly System.Collections.Generic.HashSet<long> AvailableItems;
		/// <summary>
		/// Dictionary.Add throws ArgumentException for a key already present and the indexer
		/// overwrites it, while reading a missing key through the indexer throws
		/// KeyNotFoundException; TryGetValue is the lookup that tolerates an absent course id.
		/// </summary>
		[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x60")]
		public readonly System.Collections.Generic.Dictionary<int, JALTETOR.CourseLiteDefinition> AvailableCourses;
		/// <summary>
		/// Qualifications and training are both int sets; AddQualification and AddTraining each
		/// take a parameter named qualificationID.
		/// </summary>
		[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x68")]
		public readonly System.Collections.Generic.HashSet<int> AvailableQualifications;
		[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x70")]
		public readonly System.Collections.Generic.HashSet<int> AvailableTraining;
		/// <summary>
		/// Kept as an ordered List that allows repeats, while CompletedEvents is a set of the same
		/// int type.
		/// </summary>
		[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x78")]
		public readonly System.Collections.Generic.List<int> AvailableCampusEvents;
		/// <summary>
		/// Keyed by the same int id that AddResearchProject takes.
		/// </summary>
		[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x80")]
		public readonly System.Collections.Generic.Dictionary<int, JALTETOR.ResearchProject> AllResearchProjects;
		/// <summary>
		/// Being readonly, this list can only be emptied in place, for example by
		/// ClearStoredUnlockedLevelIDs, never swapped for a new list.
		/// </summary>
		[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x88")]
		public readonly System.Collections.Generic.List<int> LastUnlockedLevelIDs;
		/// <summary>
		/// LevelStates, LevelIDs, LevelConfigsDict and Levels are not readonly, so each can be
		/// replaced wholesale; code that kept the old reference keeps seeing the old collection.
		/// </summary>
		[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x90")]
		public System.Collections.Generic.Dictionary<int, JALTETOR.MetagameLevelState> LevelStates;
		[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x98")]
		public System.Collections.Generic.List<int> LevelIDs;
		[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0xA0")]
		public System.Collections.Generic.Dictionary<int, JALTETOR.LevelConfig> LevelConfigsDict;
		/// <summary>
		/// Ordered and allowing repeats, so the same illness id can appear once per cure;
		/// UpdatePatientIllnessesCuredStats takes an illness id and a cured flag.
		/// </summary>
		[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0xA8")]
		public readonly System.Collections.Generic.List<int> PatientIllnessesCured;
		[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0xB0")]
		public int PatientIllnessesCuredStreakCount;
		/// <summary>
		/// Create fills this with a new List built from availableLevels, so adding to or removing
		/// from it leaves the caller's list alone, though both lists share the same LevelConfig
		/// objects.
		/// </summary>
		[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0xB8")]
		public System.Collections.Generic.List<JALTETOR.LevelConfig> Levels;
		/// <summary>
		/// This and the delegates below are public fields, not events: any code can invoke them,
		/// and assigning with = drops every handler attached before, while += and -= add or remove
		/// a single handler.
		/// </summary>
		[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0xC0")]
		public System.Action<int> OnKudoshAwarded;
		/// <summary>
		/// Carries two ints, whereas ModifyCareerPoints takes a single amount.
		/// </summary>
		[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0xC8")]
		public System.Action<int, int> OnCareerPointsAwarded;
		[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0xD0")]
		public System.Action<JALTETOR.CareerGoalInstance> OnCareerGoalCompleted;
		[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0xD8")]
		public System.Action<JALTETOR.CareerGoalInstance> OnCareerGoalClaimed;
		/// <summary>
		/// Has the same three value types, in the same order, as the parameters of UnlockItem(long,
		/// EType, int).
		/// </summary>
		[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0xE0")]
		public System.Action<long, JALTETOR.IUnlockable.EType, int> OnItemUnlocked;
		[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0xE8")]
		public System.Action<int> OnAddRoomDefinition;
		[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0xF0")]
		public System.Action<long> OnAddItemDefinition;
		/// <summary>
		/// Pairs an int with a bool, as AddCourseDefinition pairs a definition with its licence
		/// flag.
		/// </summary>
		[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0xF8")]
		public System.Action<int, bool> OnAddCourseDefinition;
		[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x100")]
		public System.Action<int> OnAddQualification;
		[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x108")]
		public System.Action<int> OnAddTraining;
		[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x110")]
		public System.Action<int> OnAddCampusEvent;
		/// <summary>
		/// OnStarAwarded and OnStarEarnedInLevel share the (int, LevelStarRank) shape of
		/// AwardStar's parameters, so one handler method can be attached to either.
		/// </summary>
		[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x118")]
		public System.Action<int, JALTETOR.LevelStarRank> OnStarAwarded;
		[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x120")]
		public System.Action<int, JALTETOR.LevelStarRank> OnStarEarnedInLevel;
		/// <summary>
		/// Same shape as the parameters of SetLevelState.
		/// </summary>
		[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x128")]
		public System.Action<int, JALTETOR.LevelUnlockState> OnLevelStateChanged;
		[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x130")]
		public System.Action<string> OnFoundationNameChanged;
		[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x138")]
		public System.Action OnBeginDestroy;

		/// <summary>
		/// The career in play; null when there is none.
		/// </summary>
		public static JALTETOR.Metagame Instance { get; private set; }
		[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x15C")]
		private float _fixedUpdateTimer;
		[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x1A1")]
		private bool _hasUnlockedAnItem;
		/// <summary>
		/// Four flags, named after the four UnsavedChangesImportanceLevel values; being private,
		/// they change only through members of this class.
		/// </summary>
		[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x1A2")]
		private bool _hasUnsavedChangesCriticalImportance;
		[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x1A3")]
		private bool _hasUnsavedChangesHighImportance;
		[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x1A4")]
		private bool _hasUnsavedChangesMediumImportance;
		[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x1A5")]
		private bool _hasUnsavedChangesLowImportance;
		/// <summary>
		/// These three are public and writable by any caller; a bool field that no code sets reads
		/// false.
		/// </summary>
		[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x1A6")]
		public bool allRoomsUnlocked;
		[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x1A7")]
		public bool UnlockEverything;
		[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x1A8")]
		public bool UnlockAllLevels;
		[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x1B0")]
		private BELLENO.Core.Utils.BELLENOList<JALTETOR.ResearchProject> _cacheProjects;
		[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x1C8")]
		public JALTETOR.LevelStarRank LastPlayedLevelStartingStars;
		[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x1D0")]
		public string LastPlayedLevelLocTerm;
		[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x1D8")]
		public string LastPlayedLevelImageGUID;
		/// <summary>
		/// A set records only whether a feature is present, while GlobalDynamicGameFeatures stores
		/// an on or off value per feature, so a key that is missing there is not the same as one
		/// mapped to false.
		/// </summary>
		[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x1E0")]
		public System.Collections.Generic.HashSet<JALTETOR.GameFeatureSettings.Feature> PermanentGameFeatures;
		[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x1E8")]
		public System.Collections.Generic.Dictionary<JALTETOR.GameFeatureSettings.Feature, bool> GlobalDynamicGameFeatures;
		
		
		/// <summary>
		/// Only this class can set the name; SetFoundationName and OnFoundationNameChanged work in
		/// strings of the same type.
		/// </summary>
		public string FoundationName
		{
			[Il2CppDummyDll.AddressAttribute(RVA="0x938DD0", Offset="0x9377D0", VA="0x180938DD0")]
			get;
			
			[Il2CppDummyDll.AddressAttribute(RVA="0x938DE0", Offset="0x9377E0", VA="0x180938DE0")]
			private set;
		}
		
		/// <summary>
		/// Kudosh totals are 32-bit ints whose largest value is 2,147,483,647; in an unchecked
		/// context, adding 1 to that value wraps to -2,147,483,648.
		/// </summary>
		public int TotalKudosh
		{
			[Il2CppDummyDll.AddressAttribute(RVA="0xE81840", Offset="0xE80240", VA="0x180E81840")]
			get;
			
			[Il2CppDummyDll.AddressAttribute(RVA="0xE81850", Offset="0xE80250", VA="0x180E81850")]
			private set;
		}
		
		public int TotalCumulativeKudosh
		{
			[Il2CppDummyDll.AddressAttribute(RVA="0xE81860", Offset="0xE80260", VA="0x180E81860")]
			get;
			
			[Il2CppDummyDll.AddressAttribute(RVA="0xE81870", Offset="0xE80270", VA="0x180E81870")]
			private set;
		}
		
		/// <summary>
		/// Private setter, so only members of this class, such as ModifyCareerPoints, can change
		/// the total.
		/// </summary>
		public int TotalCareerPoints
		{
			[Il2CppDummyDll.AddressAttribute(RVA="0xDAE470", Offset="0xDACE70", VA="0x180DAE470")]
			get;
			
			[Il2CppDummyDll.AddressAttribute(RVA="0xDAE480", Offset="0xDACE80", VA="0x180DAE480")]
			private set;
		}
		
		public System.Collections.Generic.HashSet<long> UnlockedIDs
		{
			[Il2CppDummyDll.AddressAttribute(RVA="0x7DF7E0", Offset="0x7DE1E0", VA="0x1807DF7E0")]
			get
			{
				return null;
			}
		}
		
		/// <summary>
		/// Get-only auto-properties like this one can be assigned only during construction, so the
		/// manager object stays the same for the whole life of a Metagame.
		/// </summary>
		public JALTETOR.GameModifierManager GameModifierManager
		{
			[Il2CppDummyDll.AddressAttribute(RVA="0x793240", Offset="0x791C40", VA="0x180793240")]
			get;
		}
		
		public JALTETOR.CommunityProjectManager CommunityProjectManager
		{
			[Il2CppDummyDll.AddressAttribute(RVA="0x7A34B0", Offset="0x7A1EB0", VA="0x1807A34B0")]
			get;
		}
		
		public JALTETOR.CareerGoalsManager CareerGoalsManager
		{
			[Il2CppDummyDll.AddressAttribute(RVA="0xA57090", Offset="0xA55A90", VA="0x180A57090")]
			get;
		}
		
		public JALTETOR.CareerChallengesManager CareerChallengesManager
		{
			[Il2CppDummyDll.AddressAttribute(RVA="0x7933E0", Offset="0x791DE0", VA="0x1807933E0")]
			get;
		}
		
		/// <summary>
		/// Unlike the managers above, this one and the two after it have private setters, so this
		/// class can swap them after construction.
		/// </summary>
		public JALTETOR.SkipStateManager SkipStateManager
		{
			[Il2CppDummyDll.AddressAttribute(RVA="0x7933C0", Offset="0x791DC0", VA="0x1807933C0")]
			get;
			
			[Il2CppDummyDll.AddressAttribute(RVA="0xA57160", Offset="0xA55B60", VA="0x180A57160")]
			private set;
		}
		
		public JALTETOR.CareerPlaythroughHistory CareerPlaythroughHistory
		{
			[Il2CppDummyDll.AddressAttribute(RVA="0x7933D0", Offset="0x791DD0", VA="0x1807933D0")]
			get;
			
			[Il2CppDummyDll.AddressAttribute(RVA="0xA571C0", Offset="0xA55BC0", VA="0x180A571C0")]
			private set;
		}
		
		public BELLENO.Core.Audio.AudioEventBookmarks AudioEventBookmarks
		{
			[Il2CppDummyDll.AddressAttribute(RVA="0x792FF0", Offset="0x7919F0", VA="0x180792FF0")]
			get;
			
			[Il2CppDummyDll.AddressAttribute(RVA="0x793000", Offset="0x791A00", VA="0x180793000")]
			private set;
		}
		
		public JALTETOR.MetagameAchievementsGiver AchievementsGiver
		{
			[Il2CppDummyDll.AddressAttribute(RVA="0xA57220", Offset="0xA55C20", VA="0x180A57220")]
			get;
		}
		
		/// <summary>
		/// Publicly readable and writable, with no checks in between.
		/// </summary>
		public bool TimelineMinimised
		{
			[Il2CppDummyDll.AddressAttribute(RVA="0x1150DD0", Offset="0x114F7D0", VA="0x181150DD0")]
			get;
			
			[Il2CppDummyDll.AddressAttribute(RVA="0xA8D6C0", Offset="0xA8C0C0", VA="0x180A8D6C0")]
			set;
		}
		
		public bool HasUnlockedAnItem
		{
			[Il2CppDummyDll.AddressAttribute(RVA="0x1150DE0", Offset="0x114F7E0", VA="0x181150DE0")]
			get
			{
				bool result = default(bool);
				return result;
			}
			[Il2CppDummyDll.AddressAttribute(RVA="0x1150DF0", Offset="0x114F7F0", VA="0x181150DF0")]
			set
			{
			}
		}
		
		/// <summary>
		/// Read together with the public LastPlayedLevelStartingStars, LastPlayedLevelLocTerm and
		/// LastPlayedLevelImageGUID fields; only this class sets the id, and SetLastPlayedLevel
		/// takes a whole LevelConfig.
		/// </summary>
		public int LastPlayedLevelID
		{
			[Il2CppDummyDll.AddressAttribute(RVA="0x1150E10", Offset="0x114F810", VA="0x181150E10")]
			get;
			
			[Il2CppDummyDll.AddressAttribute(RVA="0x1150E20", Offset="0x114F820", VA="0x181150E20")]
			private set;
		}
		
		/// <summary>
		/// The set itself can't be replaced, but its contents can change; as a HashSet, recording
		/// the same event id twice leaves one entry.
		/// </summary>
		public System.Collections.Generic.HashSet<int> CompletedEvents
		{
			[Il2CppDummyDll.AddressAttribute(RVA="0x7932A0", Offset="0x791CA0", VA="0x1807932A0")]
			get;
		}
		
		private static JALTETOR.ConsumableRewardsManager ConsumableRewardsManager
		{
			[Il2CppDummyDll.AddressAttribute(RVA="0x1150E30", Offset="0x114F830", VA="0x181150E30")]
			get
			{
				return null;
			}
		}
		
		
		/// <summary>
		/// Values rise from Low = 0 to Critical = 3, so a comparison such as importance &gt;= High
		/// matches High and Critical; a cast such as (UnsavedChangesImportanceLevel)7 still
		/// compiles and yields a value with no name.
		/// </summary>
		public enum UnsavedChangesImportanceLevel : int
		{
			
			[Il2CppDummyDll.TokenAttribute(Token = "0x4004BAB")]
			Low = 0,
			
			[Il2CppDummyDll.TokenAttribute(Token = "0x4004BAC")]
			Medium = 1,
			
			[Il2CppDummyDll.TokenAttribute(Token = "0x4004BAD")]
			High = 2,
			
			[Il2CppDummyDll.TokenAttribute(Token = "0x4004BAE")]
			Critical = 3
		}
		
		
		/// <summary>
		/// Each call makes a fresh Metagame and overwrites Instance, so references taken from
		/// Instance before the call still point at the earlier career. The object initializer
		/// completes before Instance is assigned, so if availableLevels is null and the List
		/// constructor throws ArgumentNullException, Instance keeps its old value. When
		/// forceNewCareer is false no setup runs here, and success is set to true on the only path
		/// that returns.
		/// </summary>
		[Il2CppDummyDll.AddressAttribute(RVA="0x11524D0", Offset="0x1150ED0", VA="0x1811524D0")]
		
		public static JALTETOR.Metagame Create(JALTETOR.MetagameConfig config, System.Collections.Generic.IReadOnlyList<JALTETOR.LevelConfig> availableLevels, bool forceNewCareer, bool enableCareerGoals, out bool success)
		{
			// The career made is the one in play; a new career starts from its setup.
			Instance = new Metagame(config) { Levels = new System.Collections.Generic.List<JALTETOR.LevelConfig>(availableLevels) };
			if (forceNewCareer)
			{
				Instance.SetupForNewCareer();
			}
			success = true;
			return Instance;
		}
		
		/// <summary>
		/// Overrides Destroy from the MustCallDestroy base class.
		/// </summary>
		[Il2CppDummyDll.AddressAttribute(RVA="0x1152BE0", Offset="0x11515E0", VA="0x181152BE0", Slot="5")]
		public override void Destroy()
		{
		}
		
		[Il2CppDummyDll.AddressAttribute(RVA="0x1152EF0", Offset="0x11518F0", VA="0x181152EF0")]
		
		public void SetupForNewCareer()
		{
		}
		
		/// <summary>
		/// saveData is passed by reference and marked with InAttribute, so the struct itself is not
		/// copied when the call is made.
		/// </summary>
		[Il2CppDummyDll.AddressAttribute(RVA="0x1153240", Offset="0x1151C40", VA="0x181153240")]
		
		public void RestoreFromSave([System.Runtime.InteropServices.InAttribute()] ref JALTETOR.Save.MetagameSaveData saveData)
		{
		}
		
		[Il2CppDummyDll.AddressAttribute(RVA="0x11550E0", Offset="0x1153AE0", VA="0x1811550E0")]
		
		public void SetLastPlayedLevel(JALTETOR.LevelConfig level)
		{
		}
		
		[Il2CppDummyDll.AddressAttribute(RVA="0x1155250", Offset="0x1153C50", VA="0x181155250")]
		
		public void Reset()
		{
		}
		
		[Il2CppDummyDll.AddressAttribute(RVA="0x1155470", Offset="0x1153E70", VA="0x181155470")]
		
		private void ResetLevelStates()
		{
		}
		
		[Il2CppDummyDll.AddressAttribute(RVA="0x1155850", Offset="0x1154250", VA="0x181155850", Slot="6")]
		
		public void OnUpdate()
		{
		}
		
		[Il2CppDummyDll.AddressAttribute(RVA="0x1155B90", Offset="0x1154590", VA="0x181155B90")]
		
		private void CheckForMetagameSaveRequest()
		{
		}
		
		/// <summary>
		/// Takes one of the four importance levels; ClearUnsavedChangedFlags is the matching call
		/// that takes no level.
		/// </summary>
		[Il2CppDummyDll.AddressAttribute(RVA="0x1155DA0", Offset="0x11547A0", VA="0x181155DA0")]
		
		public void SetUnsavedChangesFlag(JALTETOR.Metagame.UnsavedChangesImportanceLevel importance)
		{
		}
		
		[Il2CppDummyDll.AddressAttribute(RVA="0x1155DE0", Offset="0x11547E0", VA="0x181155DE0")]
		
		public void ClearUnsavedChangedFlags()
		{
		}
		
		[Il2CppDummyDll.AddressAttribute(RVA="0x1155DF0", Offset="0x11547F0", VA="0x181155DF0")]
		
		public void UpdateOnlineMetadata()
		{
		}
		
		[Il2CppDummyDll.AddressAttribute(RVA="0x1155E80", Offset="0x1154880", VA="0x181155E80")]
		
		public void Save()
		{
		}
		
		/// <summary>
		/// maximiumValue is optional; the default false is placed into each call that leaves it
		/// out, so changing the default here affects only callers that are rebuilt.
		/// </summary>
		[Il2CppDummyDll.AddressAttribute(RVA="0x1156040", Offset="0x1154A40", VA="0x181156040")]
		
		public JALTETOR.LevelStarRank GetStarsForLevel(int levelID, bool maximiumValue = false)
		{
			JALTETOR.LevelStarRank result = default(JALTETOR.LevelStarRank);
			return result;
		}
		
		[Il2CppDummyDll.AddressAttribute(RVA="0x11562F0", Offset="0x1154CF0", VA="0x1811562F0")]
		
		public bool HasUnlockedRemix()
		{
			bool result = default(bool);
			return result;
		}
		
		[Il2CppDummyDll.AddressAttribute(RVA="0x1156400", Offset="0x1154E00", VA="0x181156400")]
		
		public bool HasUnlockedSandbox()
		{
			bool result = default(bool);
			return result;
		}
		
		/// <summary>
		/// HasUnlocked has four overloads, taking a long id, a GameItemDefinition, an IUnlockable
		/// or a RoomType; C# picks one by the argument's static type, so a value typed as
		/// IUnlockable goes to the IUnlockable overload whatever its runtime type.
		/// </summary>
		[Il2CppDummyDll.AddressAttribute(RVA="0x1156550", Offset="0x1154F50", VA="0x181156550")]
		
		public bool HasUnlocked(long id)
		{
			bool result = default(bool);
			return result;
		}
		
		[Il2CppDummyDll.AddressAttribute(RVA="0x11565B0", Offset="0x1154FB0", VA="0x1811565B0")]
		
		public bool HasUnlocked(JALTETOR.GameItemDefinition item)
		{
			bool result = default(bool);
			return result;
		}
		
		[Il2CppDummyDll.AddressAttribute(RVA="0x1156620", Offset="0x1155020", VA="0x181156620")]
		
		public bool HasUnlocked(JALTETOR.IUnlockable unlockable)
		{
			bool result = default(bool);
			return result;
		}
		
		/// <summary>
		/// Of the three UnlockItem overloads, only this id-based one returns a bool; the
		/// GameItemDefinition and IUnlockable versions return nothing.
		/// </summary>
		[Il2CppDummyDll.AddressAttribute(RVA="0x11566B0", Offset="0x11550B0", VA="0x1811566B0")]
		
		public bool UnlockItem(long id, JALTETOR.IUnlockable.EType type, int kudoshCost)
		{
			bool result = default(bool);
			return result;
		}
		
		[Il2CppDummyDll.AddressAttribute(RVA="0x11569A0", Offset="0x11553A0", VA="0x1811569A0")]
		
		public void UnlockItem(JALTETOR.GameItemDefinition unlockable, int kudoshCost)
		{
		}
		
		[Il2CppDummyDll.AddressAttribute(RVA="0x11569F0", Offset="0x11553F0", VA="0x1811569F0")]
		
		public void UnlockItem(JALTETOR.IUnlockable unlockable, int kudoshCost)
		{
		}
		
		/// <summary>
		/// spendKudosh defaults to 0, so a call that leaves it out passes 0; AddItemDefinition
		/// below has the same default.
		/// </summary>
		[Il2CppDummyDll.AddressAttribute(RVA="0x1156AA0", Offset="0x11554A0", VA="0x181156AA0")]
		
		public bool AddRoomDefinition(int id, JALTETOR.RoomType roomType, bool unlock, int spendKudosh = 0)
		{
			bool result = default(bool);
			return result;
		}
		
		[Il2CppDummyDll.AddressAttribute(RVA="0x1156C10", Offset="0x1155610", VA="0x181156C10")]
		
		public bool AddItemDefinition(long id, bool unlock, int spendKudosh = 0)
		{
			bool result = default(bool);
			return result;
		}
		
		[Il2CppDummyDll.AddressAttribute(RVA="0x1156D40", Offset="0x1155740", VA="0x181156D40")]
		
		public void RemoveItemDefinition(long id)
		{
		}
		
		[Il2CppDummyDll.AddressAttribute(RVA="0x1156DD0", Offset="0x11557D0", VA="0x181156DD0")]
		
		public bool AddCourseDefinition(JALTETOR.CourseLiteDefinition definition, bool licence)
		{
			bool result = default(bool);
			return result;
		}
		
		[Il2CppDummyDll.AddressAttribute(RVA="0x1156FF0", Offset="0x11559F0", VA="0x181156FF0")]
		
		public void RemoveCourseDefinition(JALTETOR.CourseLiteDefinition definition)
		{
		}
		
		[Il2CppDummyDll.AddressAttribute(RVA="0x1157050", Offset="0x1155A50", VA="0x181157050")]
		
		public bool AddQualification(int qualificationID)
		{
			bool result = default(bool);
			return result;
		}
		
		[Il2CppDummyDll.AddressAttribute(RVA="0x1157240", Offset="0x1155C40", VA="0x181157240")]
		
		public bool AddTraining(int qualificationID)
		{
			bool result = default(bool);
			return result;
		}
		
		[Il2CppDummyDll.AddressAttribute(RVA="0x1157430", Offset="0x1155E30", VA="0x181157430")]
		
		public bool AddCampusEvent(int campusEventID)
		{
			bool result = default(bool);
			return result;
		}
		
		[Il2CppDummyDll.AddressAttribute(RVA="0x1157650", Offset="0x1156050", VA="0x181157650")]
		
		public void RemoveCampusEvent(int campusEventID)
		{
		}
		
		[Il2CppDummyDll.AddressAttribute(RVA="0x1157720", Offset="0x1156120", VA="0x181157720")]
		
		public void AddFloorAreaVisualOverride(JALTETOR.FloorAreaVisualOverrideDefinition definition, bool unlock, bool spendKudosh)
		{
		}
		
		[Il2CppDummyDll.AddressAttribute(RVA="0x1157760", Offset="0x1156160", VA="0x181157760")]
		
		public bool HasUnlocked(JALTETOR.RoomType roomType)
		{
			bool result = default(bool);
			return result;
		}
		
		/// <summary>
		/// amount is a signed int, and ignoreModifiers defaults to false; CanAffordKudosh takes a
		/// cost in the same int units.
		/// </summary>
		[Il2CppDummyDll.AddressAttribute(RVA="0x11577C0", Offset="0x11561C0", VA="0x1811577C0")]
		
		public bool ModifyKudosh(int amount, bool ignoreModifiers = false)
		{
			bool result = default(bool);
			return result;
		}
		
		[Il2CppDummyDll.AddressAttribute(RVA="0x1157990", Offset="0x1156390", VA="0x181157990")]
		
		public void ModifyCareerPoints(int amount)
		{
		}
		
		[Il2CppDummyDll.AddressAttribute(RVA="0x1157A10", Offset="0x1156410", VA="0x181157A10")]
		
		public bool CanAffordKudosh(int kudoshCost)
		{
			bool result = default(bool);
			return result;
		}
		
		[Il2CppDummyDll.AddressAttribute(RVA="0x1157A70", Offset="0x1156470", VA="0x181157A70")]
		
		public bool AddResearchProject(int id, bool showUnlockUI)
		{
			bool result = default(bool);
			return result;
		}
		
		/// <summary>
		/// The out parameter must be assigned on every path that returns, so a caller can always
		/// read project after the call, even when the result is false.
		/// </summary>
		[Il2CppDummyDll.AddressAttribute(RVA="0x1157A90", Offset="0x1156490", VA="0x181157A90")]
		
		public bool AddResearchProject(int id, bool showUnlockUI, out JALTETOR.ResearchProject project)
		{
			project = null;
			bool result = default(bool);
			return result;
		}
		
		[Il2CppDummyDll.AddressAttribute(RVA="0x1157CC0", Offset="0x11566C0", VA="0x181157CC0")]
		
		public BELLENO.Core.Utils.IReadOnlyListNoAlloc<JALTETOR.ResearchProject> GetAvailableResearchProjects()
		{
			return null;
		}
		
		[Il2CppDummyDll.AddressAttribute(RVA="0x1158050", Offset="0x1156A50", VA="0x181158050")]
		
		private bool SetLevelState(int levelID, JALTETOR.LevelUnlockState newState)
		{
			bool result = default(bool);
			return result;
		}
		
		[Il2CppDummyDll.AddressAttribute(RVA="0x11584F0", Offset="0x1156EF0", VA="0x1811584F0")]
		
		private void UpdateAllLevelPrerequisites(bool skipNewUnlockAction = false)
		{
		}
		
		[Il2CppDummyDll.AddressAttribute(RVA="0x11586C0", Offset="0x11570C0", VA="0x1811586C0")]
		
		public void ClearStoredUnlockedLevelIDs()
		{
		}
		
		[Il2CppDummyDll.AddressAttribute(RVA="0x1158720", Offset="0x1157120", VA="0x181158720")]
		
		public void ApplyConsumableRewards()
		{
		}
		
		[Il2CppDummyDll.AddressAttribute(RVA="0x11588A0", Offset="0x11572A0", VA="0x1811588A0")]
		
		private JALTETOR.LevelPrerequisiteState UpdateLevelPrerequisites(JALTETOR.LevelConfig level)
		{
			JALTETOR.LevelPrerequisiteState result = default(JALTETOR.LevelPrerequisiteState);
			return result;
		}
		
		[Il2CppDummyDll.AddressAttribute(RVA="0x1158A60", Offset="0x1157460", VA="0x181158A60")]
		
		public bool IsLevelDiscovered(int levelID)
		{
			bool result = default(bool);
			return result;
		}
		
		[Il2CppDummyDll.AddressAttribute(RVA="0x1158CC0", Offset="0x11576C0", VA="0x181158CC0")]
		
		public bool IsLevelUnlocked(int levelID)
		{
			bool result = default(bool);
			return result;
		}
		
		[Il2CppDummyDll.AddressAttribute(RVA="0x1158F20", Offset="0x1157920", VA="0x181158F20")]
		
		public void ReplayLevel(int levelID)
		{
		}
		
		[Il2CppDummyDll.AddressAttribute(RVA="0x1159040", Offset="0x1157A40", VA="0x181159040")]
		
		public bool AwardStar(int levelID, JALTETOR.LevelStarRank newRank)
		{
			bool result = default(bool);
			return result;
		}
		
		[Il2CppDummyDll.AddressAttribute(RVA="0x1159250", Offset="0x1157C50", VA="0x181159250")]
		
		public void UpdatePatientIllnessesCuredStats(int illnessID, bool bCured)
		{
		}
		
		[Il2CppDummyDll.AddressAttribute(RVA="0x11593D0", Offset="0x1157DD0", VA="0x1811593D0")]
		
		public void SetFoundationName(string newFoundationName)
		{
		}
		
		[Il2CppDummyDll.AddressAttribute(RVA="0x1159700", Offset="0x1158100", VA="0x181159700")]
		
		public JALTETOR.LevelConfig GetLevelConfigByID(int uniqueID)
		{
			return null;
		}
		
		[Il2CppDummyDll.AddressAttribute(RVA="0x11597A0", Offset="0x11581A0", VA="0x1811597A0")]
		
		public JALTETOR.LevelLiteConfig GetLevelLiteConfigByID(int uniqueID)
		{
			return null;
		}
		
		/// <summary>
		/// CanResearchItem and CanResearchRoom have the same shape: because researchProject is an
		/// out parameter, it is assigned on every path that returns, whatever the bool result.
		/// </summary>
		[Il2CppDummyDll.AddressAttribute(RVA="0x1159970", Offset="0x1158370", VA="0x181159970")]
		
		public bool CanResearchItem(JALTETOR.GameItemDefinition item, out JALTETOR.ResearchProject researchProject)
		{
			researchProject = null;
			bool result = default(bool);
			return result;
		}
		
		[Il2CppDummyDll.AddressAttribute(RVA="0x1159E90", Offset="0x1158890", VA="0x181159E90")]
		
		public bool CanResearchRoom(JALTETOR.RoomDefinition room, out JALTETOR.ResearchProject researchProject)
		{
			researchProject = null;
			bool result = default(bool);
			return result;
		}
		
		/// <summary>
		/// levelID defaults to 0, so calling GetTotalStars() passes 0.
		/// </summary>
		[Il2CppDummyDll.AddressAttribute(RVA="0x115A3B0", Offset="0x1158DB0", VA="0x18115A3B0")]
		
		public int GetTotalStars(int levelID = 0)
		{
			int result = default(int);
			return result;
		}
		
		/// <summary>
		/// CompletedEvent and HasCompletedEvent take a CampusEventLiteDefinition, while
		/// CompletedEvents holds plain int ids.
		/// </summary>
		[Il2CppDummyDll.AddressAttribute(RVA="0x115A540", Offset="0x1158F40", VA="0x18115A540")]
		
		public void CompletedEvent(JALTETOR.CampusEventLiteDefinition campusEvent)
		{
		}
		
		[Il2CppDummyDll.AddressAttribute(RVA="0x115A5C0", Offset="0x1158FC0", VA="0x18115A5C0")]
		
		public bool HasCompletedEvent(JALTETOR.CampusEventLiteDefinition campusEvent)
		{
			bool result = default(bool);
			return result;
		}
	}
}
