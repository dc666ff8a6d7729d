namespace JALTETOR
{
	/// <summary>
	/// Builds the keys of icon variants from an icon's key.
	/// </summary>
	public static class TPPathUtils
	{
		/// <summary>
		/// The key of the icon's variant (its key, an underscore and the variant's name); false when
		/// the icon has no key.
		/// </summary>
		public static bool TryResolveIconPath(RawSpritePath path, string variant, out RawSpritePath resolved)
		{
			if (path.IsEmpty)
			{
				resolved = default;
				return false;
			}
			resolved = new RawSpritePath(string.IsNullOrEmpty(variant) ? path.Path : path.Path + "_" + variant);
			return true;
		}
	}
}
