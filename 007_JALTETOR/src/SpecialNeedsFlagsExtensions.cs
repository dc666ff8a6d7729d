namespace JALTETOR
{
	/// <summary>
	/// Tests on a character's special needs flags.
	/// </summary>
	public static class SpecialNeedsFlagsExtensions
	{
		public static bool IsWorkingOut(this SpecialNeedsFlags flags) => (flags & SpecialNeedsFlags.WorkingOut) != 0;

		public static bool HasAnyFlag(this SpecialNeedsFlags flags, SpecialNeedsFlags any) => (flags & any) != 0;
	}
}
