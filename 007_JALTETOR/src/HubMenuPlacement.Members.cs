using JALTETOR.BuildEvents.CursorMode;

namespace JALTETOR
{
    /// <summary>
    /// The placement-menu hooks that the placement sub menus (ItemsMenu) override and
    /// HubMenuPlacement.cs does not declare.
    /// </summary>
    public abstract partial class HubMenuPlacement
    {
        /// <summary>
        /// Every hook here defaults to off or to doing nothing, so a sub menu overrides only the
        /// hooks it uses and inherits the rest as no-ops.
        /// </summary>
        protected virtual bool UsesBuildingTools => false;

        protected virtual bool UsesPlacementTools => false;

        protected virtual bool UsesRoomPlacement => false;

        protected virtual void RefreshPlacementToolsButtons()
        {
        }

        protected virtual void OnPlacementToolsButtonNormal()
        {
        }

        protected virtual void OnPlacementToolsButtonFree()
        {
        }

        protected virtual void OnCursorModeChange(CursorModeChange e)
        {
        }

        protected virtual void OnBuildCompletableChanged(bool canCompleteBuild)
        {
        }

        protected virtual void OnBuildCompletableChangedDelayed(bool canCompleteBuild)
        {
        }

        protected virtual void RestoreWorldCursor()
        {
        }
    }
}
