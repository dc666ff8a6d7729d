/*
 * Cursor state used during cutscenes: its per-frame update does nothing, it opts out of cursor
 * placement mode, and it exposes a skip-request flag that only this class can set.
 */
using UnityEngine;

namespace JALTETOR
{
	public class CursorModeInCutscene : CursorMode
	{
		public bool IsSkipRequested { get; private set; }
		protected override bool UsesCursorPlacementMode => false;

		public override void OnBecomeActive()
		{
			base.OnBecomeActive();
		}

		public override void OnBecomeInactive()
		{
			base.OnBecomeInactive();
		}

		public override void CursorUpdate( CursorManager cursorManager, BELLENO.Core.Input.InputManager inputManager )
		{
			
		}
	}
}
