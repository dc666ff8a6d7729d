using System;

namespace JALTETOR;

/// <summary>
/// Helpers over item mod configs.
/// </summary>
public static class ModConfigExtensions
{
	/// <summary>
	/// The variant type an item's internal name ends with (after its last '_'), or None.
	/// </summary>
	public static EVariantType GetVariantType(string internalName)
	{
		if (string.IsNullOrEmpty(internalName))
			return EVariantType.None;
		string suffix = internalName.Substring(internalName.LastIndexOf('_') + 1);
		return Enum.TryParse(suffix, true, out EVariantType variantType) ? variantType : EVariantType.None;
	}
}
