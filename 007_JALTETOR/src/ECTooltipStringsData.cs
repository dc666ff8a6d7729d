using BELLENO.Core.Localisation;
using Unity.Collections;
using Unity.Entities;

namespace JALTETOR;

/// <summary>
/// The tooltip texts of an entity: the tooltip key and the translated title shown with it.
/// </summary>
public struct ECTooltipStringsData : IComponentData
{
	public FixedString4096Bytes Key;

	public FixedString4096Bytes Title;

	/// <summary> Holds a key to show. </summary>
	public bool IsValid() => !Key.IsEmpty;

	/// <summary> Translates the title for the current language. </summary>
	public void FetchTranslations(LocalisedString title)
	{
		Title = title?.GetLocalisedString() ?? string.Empty;
	}
}
