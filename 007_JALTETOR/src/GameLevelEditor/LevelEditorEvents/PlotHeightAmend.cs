using BELLENO.Core;

namespace JALTETOR.GameLevelEditor.LevelEditorEvents
{
	/// <summary>
	/// Raised when a plot's height is amended; only the plot is passed, so listeners read its
	/// height.
	/// </summary>
	public class PlotHeightAmend : IGameEvent
	{
		public FloorAreaPlotInstance Plot;

		/// <summary>
		/// Adds or removes a handler of this event on the game's event bus.
		/// </summary>
		public static event System.Action<PlotHeightAmend> Listener
		{
			add => GameEvents.Instance.AddListener(value);
			remove => GameEvents.Instance.RemoveListener(value);
		}
	}
}
