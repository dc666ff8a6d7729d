using System;
using System.Collections.Generic;
using System.Linq;
using BELLENO.Core;
using UnityEngine;
using UnityEngine.AddressableAssets;
using UnityEngine.ResourceManagement.AsyncOperations;

namespace JALTETOR;

/// <summary>
/// The game's view of its add-ons. Ownership and installation come from the platform only; the
/// debug calls change the platform's availability flags, never what is owned.
/// </summary>
public class DLCManager : MonoBehaviour
{
	/// <summary>
	/// The platform's manager; the app sets it once the platform is up.
	/// </summary>
	public static DLCManager Instance { get; set; }

	private readonly List<string> _debugLog = new List<string>();

	public IReadOnlyList<string> DebugDLCLog => _debugLog;

	/// <summary>
	/// True while the manager loads add-on content; menus wait for it.
	/// </summary>
	public bool IsBusy { get; protected set; }

	/// <summary>
	/// Minutes the student has spent in the add-on's walk list: always 0.
	/// </summary>
	public static float TotalTimeInWalkList(StudentInstance student) => 0f;

	public bool TryGetDLCConfig(DLCName dlc, out IDLCConfig dlcConfig)
	{
		dlcConfig = Platform.Instance.FindDLCConfigForName(dlc);
		return dlcConfig != null;
	}

	public bool IsDLCInstalled(IDLCConfig dlcConfig) => Platform.Instance.IsDLCInstalled(dlcConfig);

	/// <summary>
	/// The config of the add-on the level requires: null for a level of the base game, and null
	/// too when no config names the add-on it requires.
	/// </summary>
	public IDLCConfig GetConfigForDLCLevel(LevelLiteConfig level) => level.DLCRequirement == DLCName.Base ? null : Platform.Instance.FindDLCConfigForName(level.DLCRequirement);

	/// <summary>
	/// The config with the given id (else the level's own), and whether the platform has it installed and purchased.
	/// </summary>
	public void GetPlatformDLCLevelDataForDLCID(LevelLiteConfig level, string dlcId, out IDLCConfig dlcConfig, out bool installed, out bool purchased)
	{
		dlcConfig = Platform.Instance.DLCConfigs?.FirstOrDefault(c => c.ID.ToString() == dlcId) ?? GetConfigForDLCLevel(level);
		installed = Platform.Instance.IsDLCInstalled(dlcConfig);
		purchased = Platform.Instance.IsDLCPurchased(dlcConfig);
	}

	/// <summary>
	/// Answers 1 when the level needs no add-on, or the one it needs is installed and purchased;
	/// else 0, also when no config names the add-on it needs.
	/// </summary>
	public void DLCActiveForLevelCheck(LevelLiteConfig level, Action<int> response)
	{
		var dlcConfig = GetConfigForDLCLevel(level);
		response?.Invoke(level.DLCRequirement == DLCName.Base || IsDLCInstalled(dlcConfig) && IsDLCPurchased(dlcConfig) ? 1 : 0);
	}

	/// <summary>
	/// The display name of an add-on that is not installed, or its enum name when no config names it.
	/// </summary>
	public static string GetDisplayNameForMissingDLC(DLCName dlc) => Platform.Instance.FindDLCConfigForName(dlc)?.DisplayName ?? dlc.ToString();

	public static bool IsDLCInstalled(DLCName dlc) => Platform.Instance.IsDLCInstalled(dlc);

	/// <summary>
	/// The DLC modules active in the game, added as each is activated.
	/// </summary>
	public readonly List<ActiveDLCModule> ActiveDLCModules = new List<ActiveDLCModule>();

	/// <summary>
	/// The active module that adds the named item; null when no active module has it.
	/// </summary>
	public ActiveDLCModule GetActiveDLCModuleForItem(string itemName)
	{
		return ActiveDLCModules.Find(module => module.activeMod.activeItemList.Exists(item => item.item.typeName == itemName));
	}

	public string GetItemDisplayName(ActiveItem item, bool plural, bool lowerCase)
	{
		return LocalisationUtility.GetItemName(item.item.typeName, plural, lowerCase);
	}

	/// <summary>
	/// The content of the given name; its add-on is the DLCName of that name (ignoring case), if any.
	/// </summary>
	public DLCContent GetContent(string contentName)
	{
		IDLCConfig config = Enum.TryParse(contentName, true, out DLCName dlc) ? Platform.Instance.FindDLCConfigForName(dlc) : null;
		return new DLCContent(contentName, config);
	}

	public virtual bool IsDLCPurchased(IDLCConfig dlcConfig) => Platform.Instance.IsDLCPurchased(dlcConfig);

	public void DebugDLCLogRuntimeAppend(string text)
	{
		_debugLog.Add(text);
	}

	/// <summary>
	/// Names the add-on by its DLCName, ignoring case; unknown names change nothing.
	/// </summary>
	public void SetDebugDLCAvailable(string dlcName)
	{
		if (Enum.TryParse(dlcName, true, out DLCName dlc))
			SetDebugDLCAvailable(dlc);
	}

	public void SetDebugDLCAvailable(DLCName dlc) => Platform.Instance.SetDLCAvailable(dlc);

	public void SetDebugDLCUnavailable(string dlcName)
	{
		if (Enum.TryParse(dlcName, true, out DLCName dlc))
			Platform.Instance.SetDLCUnavailable(dlc);
	}

	public void SetDebugDLCsAvailable()
	{
		foreach (DLCName dlc in Enum.GetValues(typeof(DLCName)))
			Platform.Instance.SetDLCAvailable(dlc);
	}

	public void SetDebugDLCsUnavailable()
	{
		foreach (DLCName dlc in Enum.GetValues(typeof(DLCName)))
			Platform.Instance.SetDLCUnavailable(dlc);
	}

	/// <summary>
	/// A hash of the set of installed add-ons: equal for equal sets.
	/// </summary>
	public int GetHashInstalledPackages()
	{
		int hash = 17;
		foreach (DLCName dlc in Enum.GetValues(typeof(DLCName)))
			if (IsDLCInstalled(dlc))
				hash = hash * 31 + (int)dlc;
		return hash;
	}

	/// <summary>
	/// Loads the asset of that name and hands its handle to onLoaded once it has loaded; a failed
	/// load is released and hands nothing on.
	/// </summary>
	public static void StartAsyncLoadDLCAssetAndApplyPatching<T>(string assetName, Action<AsyncOperationHandle<T>> onLoaded)
	{
		AsyncOperationHandle<T> handle = Addressables.LoadAssetAsync<T>(assetName);
		handle.Completed += loaded =>
		{
			if (loaded.Status == AsyncOperationStatus.Succeeded)
				onLoaded(loaded);
			else
				Addressables.Release(loaded);
		};
	}

	/// <summary>
	/// The loaded object of type T with that name, or null when none is loaded.
	/// </summary>
	public static T FindResource<T>(string name) where T : UnityEngine.Object
	{
		if (name == null)
			return null;
		return Resources.FindObjectsOfTypeAll<T>().FirstOrDefault(x => x != null && x.name == name);
	}
}
