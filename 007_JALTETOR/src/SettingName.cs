namespace JALTETOR
{
	public enum SettingName
	{
		/// <summary>
		/// Values are implicit (0, 1, 2). Inserting a member shifts the numbers of those after it.
		/// </summary>
		TabletopVisEnabled,
		VisualisationMode,
		ShowHUD
	}
}
