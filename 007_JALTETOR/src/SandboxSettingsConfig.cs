/*
 * Unity ScriptableObject holding one sandbox preset: a localised name, description and settings
 * strings, starting numbers such as cash, Kudosh, income multiplier, allowance, course points,
 * university rating and level, and option choices from SandboxSettings types. Each private
 * serialized AssetReferenceT field has a public property of the same config type next to it, and
 * those properties have private setters, so only this class can assign them. Load returns an
 * IEnumerator and Unload takes no arguments. OnUnloaded releases the Addressables handle that is
 * kept for dependencies.
 */
using System.Collections;
using System.Collections.Generic;
using BELLENO.Core.Localisation;
using BELLENO.Core.Serialisation;
using UnityEngine;
using UnityEngine.AddressableAssets;
using UnityEngine.ResourceManagement.AsyncOperations;

namespace JALTETOR
{
	public class SandboxSettingsConfig : ScriptableObjectWithID
	{
		public LevelConfig SandboxLevelConfig { get; private set; }

		public CoursesConfig SandboxCoursesConfig { get; private set; }

		public FinanceManagerConfig SandboxFinanceManagerConfig { get; private set; }

		public ChallengesManagerConfig SandboxChallengesManagerConfig { get; private set; }

		public EnvironmentSettingsConfig SandboxTemperatureConfig { get; private set; }

		public JobApplicantManagerConfig SandboxJobApplicantManagerConfig { get; private set; }

		public LevelScriptDefinition SandboxLevelScriptDefinition { get; private set; }

		/// <summary>
		/// Private and typed as a non-generic IEnumerable, so only this class reads it.
		/// </summary>
		private IEnumerable Dependencies
		{
			get
			{
				return null;
			}
		}

		/// <summary>
		/// Because it returns an IEnumerator, a caller can run it as a Unity coroutine or step
		/// through it by hand.
		/// </summary>
		public IEnumerator Load()
		{
			return null;
		}

		public void Unload()
		{
		}

		public LocalisedString SandboxPresetName;

		public LocalisedString SandboxPresetDescription;

		public List<LocalisedString> SandboxModeSettingsStrings;

		/// <summary>
		/// SerializeField keeps this private reference editable in the inspector and stored with
		/// the asset.
		/// </summary>
		[SerializeField]
		private AssetReferenceT<LevelConfig> _SandboxLevelConfig;

		public int Cash;

		public int Kudosh;

		/// <summary>
		/// A float, unlike the int money fields, so it can hold a fraction such as 1.5.
		/// </summary>
		public float IncomeMultiplier;

		public int MonthlyAllowance;

		public SandboxSettings.CoursesOptions Courses;

		public int CoursePoints;

		[SerializeField]
		private AssetReferenceT<JobApplicantManagerConfig> _SandboxJobApplicantManagerConfig;

		[SerializeField]
		private AssetReferenceT<EnvironmentSettingsConfig> _SandboxTemperatureConfig;

		[SerializeField]
		private AssetReferenceT<CoursesConfig> _SandboxCoursesConfig;

		[SerializeField]
		private AssetReferenceT<FinanceManagerConfig> _SandboxFinanceManagerConfig;

		[SerializeField]
		private AssetReferenceT<ChallengesManagerConfig> _SandboxChallengesManagerConfig;

		public SandboxSettings.RoomsOptions Rooms;

		public SandboxSettings.ItemsOptions Items;

		public SandboxSettings.UpgradesOptions Upgrades;

		public SandboxSettings.PlotsOwnedOptions PlotsOwned;

		[SerializeField]
		private AssetReferenceT<LevelScriptDefinition> _SandboxLevelScriptDefinition;

		/// <summary>
		/// This field and the five after it all use the same OptionsToggle type, one for each event
		/// feature.
		/// </summary>
		public SandboxSettings.OptionsToggle OptionalObjectives;

		public SandboxSettings.OptionsToggle VIPVisits;

		public SandboxSettings.OptionsToggle Disasters;

		public SandboxSettings.OptionsToggle Invaders;

		public SandboxSettings.OptionsToggle StaffOnTour;

		public SandboxSettings.OptionsToggle StudentCrazes;

		public int InitialUniversityRating;

		public int InitialUniversityLevel;

		public SandboxSettings.RoomCustomisationOptions RoomCustomisation;

		public SandboxSettings.StaffCustomisationOptions StaffCustomisation;

		public SandboxSettings.LandscapingOptions Landscaping;

		/// <summary>
		/// A single handle covers the whole batch of dependency assets, loaded as a list of
		/// UnityEngine.Object, so one Release frees them all.
		/// </summary>
		private AsyncOperationHandle<IList<UnityEngine.Object>> dependenciesOperationHandle;

		/// <summary>
		/// Releases the loaded dependencies when the game mode config unloads.
		/// </summary>
		public void OnUnloaded()
		{
			// A handle that was never assigned keeps its default value, which is not valid, so
			// Release is skipped.
			if (dependenciesOperationHandle.IsValid())
			{
				Addressables.Release(dependenciesOperationHandle);
			}
		}
	}
}
