namespace JALTETOR
{
	/// <summary>
	/// The customisation scene: whose look it edits.
	/// </summary>
	public static class CustomisationSceneController
	{
		public enum KoaType
		{
			Staff,
			Student,
		}
	}
}
