/*
 * A floor area type derived from FloorAreaInstance in which every override returns a fixed
 * default, such as null, false or zero, or has an empty body. Its properties have private setters
 * that no shown method assigns, so they keep their default values. The only exception is
 * NeighbourWallDetectMode, whose setter is public.
 */
using System.Collections.Generic;
using BELLENO.Core.Utils;
using UnityEngine;
using UnityEngine.Experimental.Rendering;

namespace JALTETOR;

public class FloorAreaBlueprintInstance : FloorAreaInstance
{
    public EBlueprintFloorAreaType BlueprintFloorAreaType {get; private set;}
    public bool IsOverlayArea {get; private set;}
    public bool IsBeingMoved {get; private set;}
    public bool IsBeingDragged {get; private set;}
    
    public FloorAreaInstance TargetParentFloorArea {get; private set;}
    public FloorAreaDefinition TargetFloorAreaDefinition {get; private set;}
    public FloorAreaInstance TargetRenovationMainArea {get; private set;}
    public FloorAreaVisualBlueprint BlueprintVisual {get; private set;}
    public ENeighbourWallDetectMode NeighbourWallDetectMode {get; set;}
    public const float cDragAreaOffsetY = 0.02f;

    public override void Initialise() {}

    public override void Destroy() {}
    
    public void SetTargetParentFloorArea(FloorAreaInstance floorArea) {}
    public void SetTargetRenovationMainArea(FloorAreaInstance floorArea) {}
    /// <summary>
    /// This setter, the one below it and the two above it all have empty bodies. After any call,
    /// IsBeingMoved, IsBeingDragged, TargetParentFloorArea and TargetRenovationMainArea keep their
    /// defaults.
    /// </summary>
    public void SetIsBeingMoved(bool bIsBeingMoved) {}
    public void SetIsBeingDragged(bool bIsBeingDragged) {}
    public override bool UseCachedNavSources => false;

    public override float GetWallHeightForSelection() => 0;

    private void UpdateTargetParentFloorAreaOwnedFloorAreaBP(FloorAreaBlueprintInstance floorAreaBP) {}
    
    public override FloorAreaInstance GetParentForValidation() => null;

    public override FloorAreaDefinition GetTargetFloorAreaDefinition() => null;

    /// <summary>
    /// C# requires both out parameters to be assigned before the method returns, so each is set to
    /// 0 on every call.
    /// </summary>
    public override void GetWallThicknessData(out float innerThickness, out float outerThickness)
    {
        innerThickness = 0f;
        outerThickness = 0f;
    }

    public override FloorAreaInstance GetTargetRenovationMainArea() => null;

    protected override bool IsTileGapRequiredForSiblingFloorArea(FloorAreaInstance siblingArea) => false;

    public override void AddItem(GameItemInstance item) {}

    public override void RemoveItem(GameItemInstance item) {}

    public override void ResetValidationTiles() {}

    public override void UpdateTileValidityVisuals() {}
    
    protected override void DestroyLandscapeAttributes() {}
    
    protected override void OnMovedProcessDebrisItems() {}

    public override bool HasNoExteriorWalls() => false;

    public override bool HasNoVisualExteriorWalls() => false;
    
    /// <summary>
    /// The set passed by ref is neither replaced nor modified, so the caller gets back exactly the
    /// contents it passed in.
    /// </summary>
    public void GetAllLockedItems(ref HashSet<GameItemInstance> items) {}
}
