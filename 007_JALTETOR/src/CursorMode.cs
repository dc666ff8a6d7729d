using BELLENO.Core.Input;

namespace JALTETOR
{
    /// <summary>
    /// One way the cursor acts on the campus (build, select, landscape...); the CursorManager runs the active one.
    /// </summary>
    public abstract class CursorMode
    {
        protected virtual bool UsesCursorPlacementMode => false;

        protected CursorManager _cursorManager;

        public virtual void OnBecomeActive()
        {
        }

        public virtual void OnBecomeInactive()
        {
        }

        public virtual void CursorUpdate(CursorManager cursorManager, InputManager inputManager)
        {
        }

        public virtual void DebugDraw()
        {
        }

        public virtual void DebugRender()
        {
        }

        public virtual void Destroy()
        {
        }
    }
}
