using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace BELLENO.Core
{
	public abstract partial class PlatformBase<T> where T : PlatformBase<T>, new()
	{
		/// <summary>
		/// Public delegate field: any holder can overwrite it with = and drop every other listener,
		/// so subscribers should use +=.
		/// </summary>
		public Action<bool> OnOverlayChanged;

		public Action<bool> OnSuspend;

		public Action<bool> OnResume;

		public Action<DLCName> OnPackageInstalled;

		private Action<bool, List<DLCName>> _onDLCsInitialized;

		/// <summary>
		/// Statics live per closed generic type, so each concrete platform T gets its own
		/// _instance. The self-referencing constraint ties the base to exactly one subclass.
		/// </summary>
		private static PlatformBase<T> _instance;

		protected string _titleID;

		protected Dictionary<DLCName, bool> _isDLCInstalled;

		protected Dictionary<DLCName, bool> _isDLCPurchased;

		protected Dictionary<DLCName, bool> _isDLCAvailable;

		protected Dictionary<DLCName, DLCVersion> _dlcVersionInfo;

		public MonoBehaviour CoroutineRunner;

		protected Dictionary<string, string> _dyingData;

		public abstract PlatformConfig Config { get; }

		public abstract IPlatformAccount Account { get; }

		public abstract IPlatformAchievements Achievements { get; }

		public abstract IPlatformStorage Storage { get; }

		public abstract IPlatformRichPresence RichPresence { get; }

		/// <summary>
		/// Wrapping the private delegate means outside code can only subscribe or unsubscribe.
		/// Unlike the public Action fields above, callers cannot invoke it or replace other
		/// subscribers.
		/// </summary>
		public event Action<bool, List<DLCName>> OnDLCsInitialized
		{
			add
			{
				_onDLCsInitialized += value;
			}
			remove
			{
				_onDLCsInitialized -= value;
			}
		}

		public static PlatformBase<T> Instance
		{
			get
			{
				return _instance;
			}
		}

		/// <summary>
		/// Makes the one platform of type T and starts it; a second call keeps the first platform.
		/// </summary>
		public static void Create()
		{
			if (_instance != null) return;
			_instance = new T();
			_instance.InitialiseInternal();
			IPlatformAccount account = _instance.Account;
			if (account != null)
			{
				account.OnUserLoggedIn += ReadyEvent.Invoke;
				account.OnFriendsListUpdated += FriendsListUpdatedEvent.Invoke;
			}
		}

		/// <summary>
		/// True once the platform exists and its user is logged on.
		/// </summary>
		public static bool IsReady => _instance != null && _instance.Account != null && _instance.Account.IsLoggedOn();

		/// <summary>
		/// Raised when the platform's user logs in, i.e. when the platform becomes ready.
		/// </summary>
		public static readonly BELLENOEvent ReadyEvent = new BELLENOEvent();

		/// <summary>
		/// Raised when the platform's friends list changes.
		/// </summary>
		public static readonly BELLENOEvent FriendsListUpdatedEvent = new BELLENOEvent();

		/// <summary>
		/// Whether cloud saves and purchases are ready; null on a platform that does not define it.
		/// </summary>
		public static bool? CloudSavesReady { get; set; }

		public static bool? MicrotransactionsReady { get; set; }

		public virtual string TitleID { get { return _titleID; } }

		public bool DebugBuild { get { return Debug.isDebugBuild; } }

		/// <summary>
		/// A release build that is not a public one, so App treats a build as public only when it is
		/// neither this nor a debug build.
		/// </summary>
		public bool RetailDebugBuild { get { return !DebugBuild && IsPublicBuild() == PublicBuildType.No; } }

		public virtual bool UsingSteam { get { return false; } }

		public virtual void ProfanityFilterString(string input, Action<bool, string> result)
		{

		}

		/// <summary>
		/// Capability flags default to false. A platform opts in by overriding them, and callers
		/// should check the flag before using the matching feature.
		/// </summary>
		public virtual bool SupportsLoadingPriorToLogin { get { return false; } }

		public virtual bool SupportsOpeningStorePageForDLC { get { return false; } }

		public virtual bool SupportsRequestingDLCInstallation { get { return false; } }

		public virtual bool SupportsQueryingDLCPurchased { get { return false; } }

		public virtual bool SupportsPreferencesPriorToLogin { get { return false; } }

		public virtual bool SupportsDyingMessages { get { return false; } }

		public virtual bool SupportsDLCVersionQueries { get { return false; } }

		/// <summary>
		/// Whether the platform shows its own spinner while the game saves.
		/// </summary>
		public virtual bool DisplaySavingSpinner { get { return false; } }

		/// <summary>
		/// The private setter means only this class changes it. Subclasses and callers can only
		/// read it.
		/// </summary>
		public bool IsDLCInitialized { get; private set; }

		public IDLCConfig FindDLCConfigForName(DLCName name)
		{
			return DLCConfigs?.FirstOrDefault(c => c.DLCName == name);
		}

		/// <summary>
		/// The private setter means only this class replaces the array. Subclasses and callers can
		/// only read it.
		/// </summary>
		public IDLCConfig[] DLCConfigs { get; private set; }

		public IEnumerable<IDLCConfig> InstalledDLCs
		{
			get
			{
				return (DLCConfigs ?? new IDLCConfig[0]).Where(IsDLCInstalled);
			}
		}

		public IEnumerable<IDLCConfig> AvailableDLCs
		{
			get
			{
				return (DLCConfigs ?? new IDLCConfig[0]).Where(IsDLCAvailable);
			}
		}

		/// <summary>
		/// Takes the game's DLC configs; whether each is installed is asked of the platform whenever
		/// it is wanted.
		/// </summary>
		public void Initialise(IDLCConfig[] dlcs)
		{
			DLCConfigs = dlcs ?? new IDLCConfig[0];
			_isDLCInstalled = new Dictionary<DLCName, bool>();
			_isDLCPurchased = new Dictionary<DLCName, bool>();
			_isDLCAvailable = new Dictionary<DLCName, bool>();
			_dlcVersionInfo = new Dictionary<DLCName, DLCVersion>();
		}

		public void SetupAchievements(AchievementData[] achievements)
		{
			Achievements.Setup(achievements);
		}

		protected virtual void InitialiseInternal()
		{

		}

		protected virtual void TerminateInternal()
		{

		}

		public virtual void Update()
		{

		}

		public static void Terminate()
		{
			if (_instance == null) return;
			_instance.TerminateInternal();
			_instance = null;
		}

		/// <summary>
		/// Public entry point by DLC name. Platform-specific checks belong in
		/// IsDLCInstalledInternal, not in an override here.
		/// </summary>
		public bool IsDLCInstalled(DLCName dlc)
		{
			return IsDLCInstalled(FindDLCConfigForName(dlc));
		}

		public bool HasDLCInstalled(DLCName dlc)
		{
			return IsDLCInstalled(dlc);
		}

		public virtual bool IsAvailable(PlatformFlag flag)
		{
			return false;
		}

		public virtual void ResetDLCs()
		{

		}

		/// <summary>
		/// This public method is not virtual. Subclasses change behaviour through
		/// IsDLCInstalledInternal.
		/// </summary>
		public bool IsDLCInstalled(IDLCConfig dlcConfig)
		{
			return dlcConfig != null && IsDLCInstalledInternal(dlcConfig);
		}

		protected virtual bool IsDLCInstalledInternal(IDLCConfig dlcConfig)
		{
			return false;
		}

		public bool IsDLCAvailable(IDLCConfig dlcConfig)
		{
			return dlcConfig != null && IsDLCAvailableInternal(dlcConfig);
		}

		protected virtual bool IsDLCAvailableInternal(IDLCConfig dlcConfig)
		{
			return false;
		}

		public virtual AssetBundle LoadDLCBundle(string bundleAbsolutePath, out string path, out string mountPoint)
		{
			 // C# requires both out values to be assigned on every path. Callers receive null for
			 // them when no bundle is returned.
			 path = null; mountPoint = null; 
			return null;
		}

		public virtual AssetBundleCreateRequest LoadDLCBundleAsync(string bundleAbsolutePath, out string path, out string mountPoint)
		{
			 path = null; mountPoint = null; 
			return null;
		}

		public virtual void UnloadDLCBundle(string bundleAbsolutePath)
		{

		}

		/// <summary>
		/// Both out values must be set even when this returns false. Callers should read them only
		/// on true.
		/// </summary>
		protected virtual bool TryGetDLCBundlePath(string bundleAbsolutePath, out string path, out string mountPoint)
		{
			 path = null; mountPoint = null; 
			return false;
		}

		protected virtual string CreateDLCBundlePath(string mountPoint, string path, string dlcname)
		{
			return null;
		}

		protected virtual bool TryGetMountPoint(string dlcName, out string mountPoint)
		{
			 mountPoint = null; 
			return false;
		}

		public void UnlockDLC(DLCName dlcName)
		{

		}

		public void LockDLC(DLCName dlcName)
		{

		}

		public void SetDLCAvailable(DLCName dlcName)
		{

		}

		public void SetDLCUnavailable(DLCName dlcName)
		{

		}

		public virtual bool PlatformProvidesSafeFrameRatio()
		{
			return false;
		}

		/// <summary>
		/// The base returns 0 together with false from PlatformProvidesSafeFrameRatio. Read this
		/// value only when that method returns true.
		/// </summary>
		public virtual float GetPlatformSafeFrameRatio()
		{
			return 0f;
		}

		public SystemLanguage GetSystemLanguage()
		{
			return GetSystemLanguage_Internal();
		}

		public virtual SystemLanguage GetSystemLanguage_Internal()
		{
			return default(SystemLanguage);
		}

		public SystemLanguage GetRecommendedLanguage()
		{
			return GetRecommendedLanguage_Internal();
		}

		public virtual SystemLanguage GetRecommendedLanguage_Internal()
		{
			return default(SystemLanguage);
		}

		public virtual PlatformBase<T>.PublicBuildType IsPublicBuild()
		{
			return default(PlatformBase<T>.PublicBuildType);
		}

		public virtual IEnumerator OpenProductPageForDLC(IDLCConfig config)
		{
			return null;
		}

		/// <summary>
		/// onSucces and onError are the two completion paths for the returned coroutine. Only the
		/// error path carries an InstallErrors value and a message.
		/// </summary>
		public virtual IEnumerator RequestDLCInstallation(IDLCConfig config, Action onSucces, Action<PlatformBase<T>.InstallErrors, string> onError)
		{
			return null;
		}

		public bool IsDLCPurchased(IDLCConfig dlcConfig)
		{
			return dlcConfig != null && _isDLCPurchased != null && _isDLCPurchased.TryGetValue(dlcConfig.DLCName, out bool purchased) && purchased;
		}

		protected virtual IEnumerator QueryPurchasedDLCs()
		{
			return null;
		}

		/// <summary>
		/// Asks the platform whether each configured DLC is installed.
		/// </summary>
		protected virtual IEnumerator QueryInstalledDLCs()
		{
			foreach (IDLCConfig dlc in DLCConfigs ?? new IDLCConfig[0])
				_isDLCInstalled[dlc.DLCName] = IsDLCInstalled(dlc);
			yield break;
		}

		/// <summary>
		/// Asks the platform which DLCs are installed and purchased, then raises OnDLCsInitialized;
		/// run at start and whenever the front end refreshes the DLCs.
		/// </summary>
		public virtual IEnumerator SetupDLCs()
		{
			return SetupDLCs_Impl(true);
		}

		/// <summary>
		/// invokeEvent lets a subclass run setup without raising OnDLCsInitialized, then raise it
		/// later through SetupDLCs_InvokeEvent.
		/// </summary>
		protected virtual IEnumerator SetupDLCs_Impl(bool invokeEvent)
		{
			yield return QueryInstalledDLCs();
			yield return QueryPurchasedDLCs();
			IsDLCInitialized = true;
			if (invokeEvent) SetupDLCs_InvokeEvent();
		}

		/// <summary>
		/// Tells the listeners that the DLCs are set up, with the DLCs installed and purchased.
		/// </summary>
		protected void SetupDLCs_InvokeEvent()
		{
			List<DLCName> owned = (DLCConfigs ?? new IDLCConfig[0]).Where(d => IsDLCInstalled(d) && IsDLCPurchased(d)).Select(d => d.DLCName).ToList();
			_onDLCsInitialized?.Invoke(IsDLCInitialized, owned);
		}

		public bool HasUninstalledDLCs(out List<DLCName> missing)
		{
			 // missing is always assigned. It is an empty list, never null, when nothing is
			 // reported.
			 missing = new List<DLCName>(); 
			foreach (IDLCConfig dlc in AvailableDLCs)
			{
				if (!IsDLCInstalled(dlc)) missing.Add(dlc.DLCName);
			}
			return missing.Count > 0;
		}

		public virtual bool CanOpenURL
		{
			get
			{
				return false;
			}
		}

		public virtual void OpenURL(string url)
		{
		}

		public virtual void GetUCGRestriction(Action<bool> result)
		{
		}

		protected virtual void UpdateNativeDyingMessage()
		{
		}

		public void SetDyingMessageData(string key, string value)
		{
		}

		public DLCVersion GetDLCVersion(IDLCConfig dlcConfig)
		{
			return default(DLCVersion);
		}

		public enum PublicBuildType
		{
			No,
			Yes
		}

		public enum InstallErrors
		{
		}
	}
}
