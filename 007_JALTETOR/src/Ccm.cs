using System.Collections.Generic;

namespace JALTETOR;

/// <summary>
/// Tuning values read by key (keys from CcmDef).
/// </summary>
public static class Ccm
{
	public static readonly Dictionary<string, double> Values = new Dictionary<string, double>();

	public static double GetDouble(string key)
	{
		return Values.TryGetValue(key, out double value) ? value : 0.0;
	}
}
