/*
 * Holds Addressables references to the sandbox mode's configuration assets, loads them as one
 * group and exposes the loaded objects through read-only properties. Load walks the Dependencies
 * iterator, which starts one LoadAssetAsync per non-null reference, then wraps those handles in a
 * generic group operation and waits on it. Once the group has finished, each reference's own
 * OperationHandle is converted to its typed result and stored in the matching property. Create
 * builds a GameModeSandbox around this config, and Unload calls OnUnloaded on each loaded instance
 * that is not null. Until Load has finished, every instance property is null.
 */
using System.Collections;
using System.Collections.Generic;
using I2.Loc;
using BELLENO.Core;
using UnityEngine;
using UnityEngine.AddressableAssets;
using UnityEngine.ResourceManagement.AsyncOperations;

namespace JALTETOR
{
	public class GameModeSandboxConfig : GameModeConfig
	{
		
		/// <summary>
		/// Set by Load from the MetagameConfig reference once the group operation has finished;
		/// null before then.
		/// </summary>
		public MetagameConfig MetagameConfigInstance
		{
			get;
			private set;
		}

		
		/// <summary>
		/// This and the other settings-config instances below are each filled by Load from the
		/// serialized reference of the same name with a leading underscore.
		/// </summary>
		public SandboxSettingsConfig DefaultSandboxSettingsConfigInstance
		{
			get;
			private set;
		}

		
		public SandboxSettingsConfig CustomSandboxSettingsConfigInstance
		{
			get;
			private set;
		}

		
		public SandboxSettingsConfig StandardSandboxSettingsConfigInstance
		{
			get;
			private set;
		}

		
		public SandboxSettingsConfig CreativeSandboxSettingsConfigInstance
		{
			get;
			private set;
		}

		
		public SandboxSettingsConfig ChallengeSandboxSettingsConfigInstance
		{
			get;
			private set;
		}

		
		/// <summary>
		/// Built by Load in the same order as _SandboxTemperatureConfigs, so index i here is the
		/// asset loaded from element i of that list.
		/// </summary>
		public List<EnvironmentSettingsConfig> SandboxTemperatureConfigs
		{
			get;
			private set;
		}

		
		public List<JobApplicantManagerConfig> SandboxJobApplicantManagerConfigs
		{
			get;
			private set;
		}

		
		public List<LevelScriptDefinition> SandboxLevelScriptDefinitions
		{
			get;
			private set;
		}

		
		public CoursesConfig DefaultCoursesConfigInstance
		{
			get;
			private set;
		}

		
		public FinanceManagerConfig DefaultFinanceManagerConfigInstance
		{
			get;
			private set;
		}

		
		public ChallengesManagerConfig DefaultChallengesManagerConfigInstance
		{
			get;
			private set;
		}

		
		/// <summary>
		/// Yields a started load handle for each configured reference, skipping null references and
		/// null lists. Because it is an iterator, nothing is loaded until it is enumerated, and
		/// each enumeration calls LoadAssetAsync again on every reference.
		/// </summary>
		private IEnumerable Dependencies
		{
			get
			{
				if (this.MetagameConfig != null)
				{
					yield return this.MetagameConfig.LoadAssetAsync<MetagameConfig>();
				}
				if (this.ModsManagerConfig != null)
				{
					yield return this.ModsManagerConfig.LoadAssetAsync<ModsManagerConfig>();
				}
				if (this._DefaultSandboxSettingsConfig != null)
				{
					yield return this._DefaultSandboxSettingsConfig.LoadAssetAsync<SandboxSettingsConfig>();
				}
				if (this._CustomSandboxSettingsConfig != null)
				{
					yield return this._CustomSandboxSettingsConfig.LoadAssetAsync<SandboxSettingsConfig>();
				}
				if (this._StandardSandboxSettingsConfig != null)
				{
					yield return this._StandardSandboxSettingsConfig.LoadAssetAsync<SandboxSettingsConfig>();
				}
				if (this._CreativeSandboxSettingsConfig != null)
				{
					yield return this._CreativeSandboxSettingsConfig.LoadAssetAsync<SandboxSettingsConfig>();
				}
				if (this._ChallengeSandboxSettingsConfig != null)
				{
					yield return this._ChallengeSandboxSettingsConfig.LoadAssetAsync<SandboxSettingsConfig>();
				}
				// Each list element gets its own handle, so a list of three references adds three
				// entries to the group.
				if (this._SandboxTemperatureConfigs != null)
				{
					foreach (AssetReferenceT<EnvironmentSettingsConfig> temperatureConfigRef in this._SandboxTemperatureConfigs)
					{
						yield return temperatureConfigRef.LoadAssetAsync<EnvironmentSettingsConfig>();
					}
				}
				if (this._SandboxJobApplicantManagerConfigs != null)
				{
					foreach (AssetReferenceT<JobApplicantManagerConfig> jobApplicantConfigRef in this._SandboxJobApplicantManagerConfigs)
					{
						yield return jobApplicantConfigRef.LoadAssetAsync<JobApplicantManagerConfig>();
					}
				}
				if (this._SandboxLevelScriptDefinitions != null)
				{
					foreach (AssetReferenceT<LevelScriptDefinition> levelScriptRef in this._SandboxLevelScriptDefinitions)
					{
						yield return levelScriptRef.LoadAssetAsync<LevelScriptDefinition>();
					}
				}
				if (this._DefaultCoursesConfig != null)
				{
					yield return this._DefaultCoursesConfig.LoadAssetAsync<CoursesConfig>();
				}
				if (this._DefaultFinanceManagerConfig != null)
				{
					yield return this._DefaultFinanceManagerConfig.LoadAssetAsync<FinanceManagerConfig>();
				}
				if (this._DefaultChallengesManagerConfig != null)
				{
					yield return this._DefaultChallengesManagerConfig.LoadAssetAsync<ChallengesManagerConfig>();
				}
				// With no references set at all, the sequence is empty and Load skips the group
				// operation entirely.
				yield break;
			}
		}

		
		/// <summary>
		/// Each call makes a new GameModeSandbox and passes it this config object along with the
		/// current user.
		/// </summary>
		public override GameMode Create(OnlinePlayerID currentUser)
		{
			GameMode result;
			result = new GameModeSandbox(this, currentUser);
			return result;
		}

		
		/// <summary>
		/// Coroutine that must be driven to completion, for example by StartCoroutine, before any
		/// instance property is read.
		/// </summary>
		public IEnumerator Load()
		{
			// The Dependencies iterator is walked only once, so each load starts a single time.
			List<object> dependencies = new List<object>();
			foreach (object dependency in this.Dependencies)
			{
				dependencies.Add(dependency);
			}
			// When no dependency was yielded, no group is created and every instance property
			// stays null.
			if (dependencies.Count > 0)
			{
				// The group operation only completes once all of the collected handles have
				// finished loading.
				this.dependenciesOperationHandle = Addressables.ResourceManager.CreateGenericGroupOperation((IEnumerable<object>)dependencies, true);
				yield return this.dependenciesOperationHandle;
				// Results are read from each reference's own handle rather than from the group's
				// result list. This means the order of the group's results plays no part in
				// matching an asset to its property.
				this.MetagameConfigInstance = this.MetagameConfig.OperationHandle.Convert<MetagameConfig>().Result;
				this.ModsManagerConfigInstance = this.ModsManagerConfig.OperationHandle.Convert<ModsManagerConfig>().Result;
				this.DefaultSandboxSettingsConfigInstance = this._DefaultSandboxSettingsConfig.OperationHandle.Convert<SandboxSettingsConfig>().Result;
				this.CustomSandboxSettingsConfigInstance = this._CustomSandboxSettingsConfig.OperationHandle.Convert<SandboxSettingsConfig>().Result;
				this.StandardSandboxSettingsConfigInstance = this._StandardSandboxSettingsConfig.OperationHandle.Convert<SandboxSettingsConfig>().Result;
				this.CreativeSandboxSettingsConfigInstance = this._CreativeSandboxSettingsConfig.OperationHandle.Convert<SandboxSettingsConfig>().Result;
				this.ChallengeSandboxSettingsConfigInstance = this._ChallengeSandboxSettingsConfig.OperationHandle.Convert<SandboxSettingsConfig>().Result;
				// A new list is assigned on every Load, so an earlier list held by a caller is no
				// longer updated.
				this.SandboxTemperatureConfigs = new List<EnvironmentSettingsConfig>();
				foreach (AssetReferenceT<EnvironmentSettingsConfig> temperatureConfigRef in this._SandboxTemperatureConfigs)
				{
					this.SandboxTemperatureConfigs.Add(temperatureConfigRef.OperationHandle.Convert<EnvironmentSettingsConfig>().Result);
				}
				this.SandboxJobApplicantManagerConfigs = new List<JobApplicantManagerConfig>();
				foreach (AssetReferenceT<JobApplicantManagerConfig> jobApplicantConfigRef in this._SandboxJobApplicantManagerConfigs)
				{
					this.SandboxJobApplicantManagerConfigs.Add(jobApplicantConfigRef.OperationHandle.Convert<JobApplicantManagerConfig>().Result);
				}
				this.SandboxLevelScriptDefinitions = new List<LevelScriptDefinition>();
				foreach (AssetReferenceT<LevelScriptDefinition> levelScriptRef in this._SandboxLevelScriptDefinitions)
				{
					this.SandboxLevelScriptDefinitions.Add(levelScriptRef.OperationHandle.Convert<LevelScriptDefinition>().Result);
				}
				this.DefaultCoursesConfigInstance = this._DefaultCoursesConfig.OperationHandle.Convert<CoursesConfig>().Result;
				this.DefaultFinanceManagerConfigInstance = this._DefaultFinanceManagerConfig.OperationHandle.Convert<FinanceManagerConfig>().Result;
				this.DefaultChallengesManagerConfigInstance = this._DefaultChallengesManagerConfig.OperationHandle.Convert<ChallengesManagerConfig>().Result;
			}
			yield break;
		}

		
		/// <summary>
		/// The null checks let this run safely when Load never ran or found no dependencies. Items
		/// inside the three lists are visited one by one, in list order.
		/// </summary>
		public override void Unload()
		{
			if (this.MetagameConfigInstance != null)
			{
				this.MetagameConfigInstance.OnUnloaded();
			}
			if (this.DefaultSandboxSettingsConfigInstance != null)
			{
				this.DefaultSandboxSettingsConfigInstance.OnUnloaded();
			}
			if (this.CustomSandboxSettingsConfigInstance != null)
			{
				this.CustomSandboxSettingsConfigInstance.OnUnloaded();
			}
			if (this.StandardSandboxSettingsConfigInstance != null)
			{
				this.StandardSandboxSettingsConfigInstance.OnUnloaded();
			}
			if (this.CreativeSandboxSettingsConfigInstance != null)
			{
				this.CreativeSandboxSettingsConfigInstance.OnUnloaded();
			}
			if (this.ChallengeSandboxSettingsConfigInstance != null)
			{
				this.ChallengeSandboxSettingsConfigInstance.OnUnloaded();
			}
			if (this.SandboxTemperatureConfigs != null)
			{
				foreach (EnvironmentSettingsConfig environmentSettingsConfig in this.SandboxTemperatureConfigs)
				{
					environmentSettingsConfig.OnUnloaded();
				}
			}
			if (this.SandboxJobApplicantManagerConfigs != null)
			{
				foreach (JobApplicantManagerConfig jobApplicantManagerConfig in this.SandboxJobApplicantManagerConfigs)
				{
					jobApplicantManagerConfig.OnUnloaded();
				}
			}
			if (this.SandboxLevelScriptDefinitions != null)
			{
				foreach (LevelScriptDefinition levelScriptDefinition in this.SandboxLevelScriptDefinitions)
				{
					levelScriptDefinition.OnUnloaded();
				}
			}
			if (this.DefaultCoursesConfigInstance != null)
			{
				this.DefaultCoursesConfigInstance.OnUnloaded();
			}
			if (this.DefaultFinanceManagerConfigInstance != null)
			{
				this.DefaultFinanceManagerConfigInstance.OnUnloaded();
			}
			if (this.DefaultChallengesManagerConfigInstance != null)
			{
				this.DefaultChallengesManagerConfigInstance.OnUnloaded();
			}
		}

		
		/// <summary>
		/// Serialized value used in the Unity inspector; no method shown here reads it.
		/// </summary>
		public CoursesLiteDatabase CoursesDatabase;

		
		/// <summary>
		/// Serialized list of SandboxOptions values; nothing in the code shown here reads it.
		/// </summary>
		public List<SandboxOptions> EditableSettings;

		
		public List<SandboxOptions> DisabledSettings;

		
		/// <summary>
		/// Serialized SandboxWidgetSlider int parameters; this and the slider fields below are
		/// plain data held on the config.
		/// </summary>
		public SandboxWidgetSlider.SandboxWidgetSliderIntParams CashSliderWidgetParams;

		
		public SandboxWidgetSlider.SandboxWidgetSliderIntParams KudoshSliderWidgetParams;

		
		public SandboxWidgetSlider.SandboxWidgetSliderFloatParams IncomeMultiplierSliderWidgetParams;

		
		public SandboxWidgetSlider.SandboxWidgetSliderIntParams MonthlyAllowanceSliderWidgetParams;

		
		public SandboxWidgetSlider.SandboxWidgetSliderIntParams CoursePointsSliderWidgetParams;

		
		[SerializeField]
		public int[] ItemUpgradeResearchProjectsIDs;

		
		/// <summary>
		/// Level references kept as data; Load does not load them, since Dependencies never yields
		/// them.
		/// </summary>
		public AssetReferenceLevelConfig[] Levels;

		
		/// <summary>
		/// Loaded first by Dependencies when it is not null, and read back by Load into
		/// MetagameConfigInstance.
		/// </summary>
		public AssetReferenceT<MetagameConfig> MetagameConfig;

		
		/// <summary>
		/// Loaded second by Dependencies, and read back by Load into ModsManagerConfigInstance.
		/// </summary>
		public AssetReferenceT<ModsManagerConfig> ModsManagerConfig;

		/// <summary>
		/// The mods manager config once Load has loaded it.
		/// </summary>
		public ModsManagerConfig ModsManagerConfigInstance { get; private set; }

		
		/// <summary>
		/// Held directly as an object reference rather than through Addressables, so it needs no
		/// loading step.
		/// </summary>
		public CursorConfig CursorConfig;

		
		/// <summary>
		/// Plain string value; no method shown here reads it.
		/// </summary>
		public string SandboxScene;

		
		/// <summary>
		/// Serialized reference behind DefaultSandboxSettingsConfigInstance; a null value here
		/// leaves that asset out of Dependencies.
		/// </summary>
		[SerializeField]
		private AssetReferenceT<SandboxSettingsConfig> _DefaultSandboxSettingsConfig;

		
		[SerializeField]
		private AssetReferenceT<SandboxSettingsConfig> _CustomSandboxSettingsConfig;

		
		[SerializeField]
		private AssetReferenceT<SandboxSettingsConfig> _StandardSandboxSettingsConfig;

		
		[SerializeField]
		private AssetReferenceT<SandboxSettingsConfig> _CreativeSandboxSettingsConfig;

		
		[SerializeField]
		private AssetReferenceT<SandboxSettingsConfig> _ChallengeSandboxSettingsConfig;

		
		/// <summary>
		/// Each element is loaded on its own; a null list is skipped by Dependencies.
		/// </summary>
		[SerializeField]
		private List<AssetReferenceT<EnvironmentSettingsConfig>> _SandboxTemperatureConfigs;

		
		[SerializeField]
		private List<AssetReferenceT<JobApplicantManagerConfig>> _SandboxJobApplicantManagerConfigs;

		
		[SerializeField]
		private List<AssetReferenceT<LevelScriptDefinition>> _SandboxLevelScriptDefinitions;

		
		/// <summary>
		/// Loaded near the end of Dependencies, after the three reference lists, and read into
		/// DefaultCoursesConfigInstance.
		/// </summary>
		[SerializeField]
		private AssetReferenceT<CoursesConfig> _DefaultCoursesConfig;

		
		[SerializeField]
		private AssetReferenceT<FinanceManagerConfig> _DefaultFinanceManagerConfig;

		
		[SerializeField]
		private AssetReferenceT<ChallengesManagerConfig> _DefaultChallengesManagerConfig;

		
		/// <summary>
		/// The group handle from the most recent Load; it stays at its default value when Load
		/// found no dependencies.
		/// </summary>
		private AsyncOperationHandle<IList<UnityEngine.Object>> dependenciesOperationHandle;
	}
}
