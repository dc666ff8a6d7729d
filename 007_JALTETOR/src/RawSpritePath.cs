namespace JALTETOR
{
	/// <summary>
	/// The addressable key of an icon sprite, with the key of its "missing" variant if it has one.
	/// </summary>
	[System.Serializable]
	public struct RawSpritePath
	{
		public string Path;

		public string MissingPath;

		public RawSpritePath(string path)
		{
			Path = path;
			MissingPath = null;
		}

		public bool IsEmpty => string.IsNullOrEmpty(Path);

		/// <summary> The variant shown while what the icon stands for is missing; false when there is none. </summary>
		public bool TryGetMissingIconPath(out RawSpritePath missingIconPath)
		{
			missingIconPath = new RawSpritePath(MissingPath);
			return !missingIconPath.IsEmpty;
		}
	}
}
