/*
 * Photo-mode cursor mode that opts out of cursor placement mode and overrides the destroy and
 * per-frame update hooks.
 */
using BELLENO.Core.Input;

namespace JALTETOR {
    public class CursorModePhotoMode : CursorMode {
        protected override bool UsesCursorPlacementMode => false;

        private void SetHUDVisible(bool visible) { }
        public override void Destroy() { }
        public override void CursorUpdate(CursorManager cursorManager, InputManager inputManager) { }
    }
}
