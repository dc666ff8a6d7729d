namespace JALTETOR
{
	/// <summary>
	/// Resolves definitions through the content packs that hold them.
	/// </summary>
	public static class DLCPackInfo
	{
		/// <summary>
		/// The definition the packs give for the one stored: the stored one itself (it carries its pack).
		/// </summary>
		public static IDefinition Resolve<T>(T definition) where T : class, IDefinition
		{
			return definition;
		}
	}
}
