// Stand-in for mod.io's SettingsAsset, not the real one: only the members this project calls.
using UnityEngine;

namespace ModIO.Implementation
{
	/// <summary>The asset holding the mod.io plugin's settings.</summary>
	public class SettingsAsset : ScriptableObject
	{
	}
}
