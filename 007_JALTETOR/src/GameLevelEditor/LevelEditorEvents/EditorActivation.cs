/*
 * Game event carrying one Active flag for the level editor.
 */
using BELLENO.Core;

namespace JALTETOR.GameLevelEditor.LevelEditorEvents
{
	public class EditorActivation : IGameEvent
	{
		public bool Active;
	}
}
