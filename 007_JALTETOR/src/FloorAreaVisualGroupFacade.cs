using System.Collections.Generic;
using UnityEngine;

namespace JALTETOR
{
    /// <summary>
    /// What the building floor area visuals share: a scratch property block, the wall item renderer, and the fill
    /// bounds overrides of each building's floor and walls.
    /// </summary>
    public class FloorAreaVisualGroupFacade
    {
        public static FloorAreaVisualGroupFacade Singleton { get; } = new FloorAreaVisualGroupFacade();

        public MaterialPropertyBlock TempMaterialPropertyBlock { get; } = new MaterialPropertyBlock();

        public WallItemRenderer WallItemRenderer { get; set; }

        public readonly Dictionary<FloorAreaVisualBuilding, Bounds> FloorFillBoundsOverrides = new Dictionary<FloorAreaVisualBuilding, Bounds>();
        public readonly Dictionary<FloorAreaVisualBuilding, Bounds> WallInternalFillBoundsOverrides = new Dictionary<FloorAreaVisualBuilding, Bounds>();
        public readonly Dictionary<FloorAreaVisualBuilding, Bounds> WallExternalFillBoundsOverrides = new Dictionary<FloorAreaVisualBuilding, Bounds>();

        public void SetFillBoundsOverride_BuildingFloor(FloorAreaVisualBuilding building, IFloorAreaVisualOverrideDefinition visualOverride) => Set(FloorFillBoundsOverrides, building, FillBounds(building, visualOverride));

        public void SetFillBoundsOverride_BuildingWallInternal(FloorAreaVisualBuilding building, IFloorAreaVisualOverrideDefinition visualOverride) => Set(WallInternalFillBoundsOverrides, building, FillBounds(building, visualOverride));

        public void SetFillBoundsOverride_BuildingWallExternal(FloorAreaVisualBuilding building, IFloorAreaVisualOverrideDefinition visualOverride) => Set(WallExternalFillBoundsOverrides, building, FillBounds(building, visualOverride));

        /// <summary>
        /// A visual override fills the building's floor area bounds; no override, no fill bounds.
        /// </summary>
        private static Bounds? FillBounds(FloorAreaVisualBuilding building, IFloorAreaVisualOverrideDefinition visualOverride)
        {
            return visualOverride != null ? building.FloorArea.Bounds : null;
        }

        /// <summary>
        /// Sets the override, or clears it for null.
        /// </summary>
        private static void Set(Dictionary<FloorAreaVisualBuilding, Bounds> overrides, FloorAreaVisualBuilding building, Bounds? bounds)
        {
            if (bounds.HasValue)
                overrides[building] = bounds.Value;
            else
                overrides.Remove(building);
        }
    }
}
