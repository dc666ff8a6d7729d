namespace JALTETOR.GameLevelEditor
{
	/// <summary>
	/// How the level editor shows plot visuals while gameplay runs.
	/// </summary>
	public class LevelEditorPlotVisibilityConfig
	{
		public enum EGameplayVisibilityMode
		{
			Hidden,
			Live
		}

		public EGameplayVisibilityMode GameplayVisibilityMode;
	}
}
