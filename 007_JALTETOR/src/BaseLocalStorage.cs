using System.Collections.Generic;

namespace JALTETOR;

/// <summary>
/// Settings stored for the base, read with a default.
/// </summary>
public static class BaseLocalStorage
{
	public static readonly Dictionary<BaseLocalStorageSettings, int> Settings = new Dictionary<BaseLocalStorageSettings, int>();

	public static int GetSetting(BaseLocalStorageSettings setting, int defaultValue)
	{
		return Settings.TryGetValue(setting, out int value) ? value : defaultValue;
	}
}
