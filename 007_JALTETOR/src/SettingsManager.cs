using System.Collections.Generic;

namespace JALTETOR
{
	/// <summary>
	/// The player's settings: the ones kept with their online account (cloud settings) and the local
	/// ones, by name.
	/// </summary>
	public class SettingsManager
	{
		public static SettingsManager Instance { get; } = new SettingsManager();

		private static readonly Dictionary<SettingName, int> _cloudSettings = new Dictionary<SettingName, int>();

		private static readonly Dictionary<SettingName, int> _settings = new Dictionary<SettingName, int>();

		public static Nav3DMode Nav3DMode { get; set; }

		/// <summary>
		/// How long the menus take to open and close, in seconds.
		/// </summary>
		public float MenuAnimationTime = 0.25f;

		/// <summary>
		/// The value of a cloud setting; 0 for one never set.
		/// </summary>
		public static int GetCloudSetting(SettingName name) => _cloudSettings.TryGetValue(name, out int value) ? value : 0;

		public static void SetCloudSetting(SettingName name, int value) => _cloudSettings[name] = value;

		/// <summary>
		/// Sets a local switch; RetrieveSetting reads it as 1 (on) or 0 (off).
		/// </summary>
		public static void ChangeSetting(SettingName name, bool value) => _settings[name] = value ? 1 : 0;

		public int RetrieveSetting(SettingName name, int defaultValue) => _settings.TryGetValue(name, out int value) ? value : defaultValue;

		public float GetMenuAnimationTime() => MenuAnimationTime;
	}
}
