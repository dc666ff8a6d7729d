using System;
using BELLENO.Core.Localisation;

namespace JALTETOR;

/// <summary>
/// The tooltip an objective shows: hands out its key and the component data that carries it.
/// </summary>
[Serializable]
public class ObjectiveTooltipFetcher
{
	public LocalisedString Tooltip;

	public (string, ECTooltipStringsData) Get()
	{
		string key = Tooltip?.Key;
		return (key, new ECTooltipStringsData { Key = key ?? string.Empty });
	}
}
