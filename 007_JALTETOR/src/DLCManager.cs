using System;
using System.Collections.Generic;
using BELLENO.Core;

namespace JALTETOR;

/// <summary>
/// The game's view of its add-ons. Ownership and installation come from the platform only; the
/// debug calls change the platform's availability flags, never what is owned.
/// </summary>
public class DLCManager
{
	/// <summary>
	/// The platform's manager; the app sets it once the platform is up.
	/// </summary>
	public static DLCManager Instance { get; set; }

	private readonly List<string> _debugLog = new List<string>();

	public IReadOnlyList<string> DebugDLCLog => _debugLog;

	public static bool IsDLCInstalled(DLCName dlc) => Platform.Instance.IsDLCInstalled(dlc);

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
}
