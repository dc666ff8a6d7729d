/*
 * Declares the payload classes the level editor raises on the game event bus when a plot's layers,
 * items, visibility, lock, navigation flags or tiles change, and when an item's activation status
 * is toggled or the camera-bounds border setting changes. Each one is a plain IGameEvent with
 * public fields that the raiser fills in. Only PlotTilesChanged also has a static event that
 * passes subscriptions straight to GameEvents.Instance.
 */
using UnityEngine;
using Unity.Mathematics;
using BELLENO.Core;

namespace JALTETOR.GameLevelEditor.LevelEditorEvents
{
    public class PlotLayerChildAreaRemoved : IGameEvent
    {
        public FloorAreaPlotInstance Plot;
        public FloorAreaInstance ChildFloorArea;
    }

    public class PlotLayerIndicatorsVisibilityChanged : IGameEvent
    {
        public FloorAreaPlotInstance Plot;
        public bool Visible;
    }

    public class PlotLayerItemAdded : IGameEvent
    {
        public FloorAreaPlotInstance Plot;
        public GameItemInstance Item;
        /// <summary>
        /// Names the layer of the plot that the item went into; PlotLayerItemRemoved carries no
        /// layer.
        /// </summary>
        public EPlotLayer PlotLayer;
    }

    public class PlotLayerItemRemoved : IGameEvent
    {
        public FloorAreaPlotInstance Plot;
        public GameItemInstance Item;
    }

    public class PlotLayerLandscapingModified : IGameEvent
    {
        public FloorAreaPlotInstance Plot;
        public EPlotLayer PlotLayer;
    }

    public class PlotLayerVisibilityChanged : IGameEvent
    {
        public FloorAreaPlotInstance Plot;
        /// <summary>
        /// Named Layer here, while the item-added and landscaping events call the same kind of
        /// value PlotLayer.
        /// </summary>
        public EPlotLayer Layer;
        public bool Visible;
    }

    public class PlotLockedChanged : IGameEvent
    {
        public FloorAreaPlotInstance Plot;
        public bool Locked;
    }

    public class PlotNoLandscapeNavAreasChanged : IGameEvent
    {
        public FloorAreaPlotInstance Plot;
        public bool NoLandscapeNavAreas;
    }

    public class PlotNoNavigationChanged : IGameEvent
    {
        public FloorAreaPlotInstance Plot;
        public bool NoNavigation;
    }

    public class PlotOverlayVisibilityChanged : IGameEvent
    {
        public FloorAreaPlotInstance Plot;
        public bool Visible;
    }

    public class PlotTilesChanged : IGameEvent
    {
        public FloorAreaPlotInstance Plot;

        /// <summary>
        /// Adds or removes a handler of this event on the game's event bus.
        /// </summary>
        public static event System.Action<PlotTilesChanged> Listener
        {
            // Writing PlotTilesChanged.Listener += handler is shorthand for AddListener on the
            // shared bus, and -= calls RemoveListener. The event has no delegate field of its own,
            // so it never stores handlers itself.
            add => GameEvents.Instance.AddListener(value);
            remove => GameEvents.Instance.RemoveListener(value);
        }
    }

    public class ToggleEditorActivationItemStatus : IGameEvent
    {
        public GameItemInstance Item;
    }

    public class UseCameraBoundsBorderChanged : IGameEvent
    {
        public bool UseCameraBoundsBorder;
    }
}
