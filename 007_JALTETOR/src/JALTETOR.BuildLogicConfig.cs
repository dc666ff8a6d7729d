/*
 * Holds build-mode tuning data as a ScriptableObjectWithID asset: feature switches, cost and
 * refund settings for buildings, rooms and items, floor-area definitions, Addressables references
 * to prefabs and materials, construction and dig-site effect parameters, reachability and nav-link
 * limits, and localised messages for invalid placements. It has no methods, so other code reads
 * the public fields directly and any range or ordering between values is left to whoever fills in
 * the asset. All but the last three fields carry a Token and a FieldOffset attribute recording the
 * field's position in the object's layout.
 */
using Il2CppDummyDll;
using BELLENO.Core.Localisation;
using BELLENO.Core.Serialisation;
using UnityEngine;
using UnityEngine.AddressableAssets;

namespace JALTETOR;

[Token(Token = "0x2001C75")]
public class BuildLogicConfig : ScriptableObjectWithID
{
    /// <summary>
    /// The first field sits at 0x20, after the base class's data. The four bools from 0x20 to 0x23
    /// take one byte each, which is why FloorAreaSeparationY can start right after them at the
    /// 4-byte boundary 0x24.
    /// </summary>
    [Token(Token = "0x400886C")]
    [FieldOffset(Offset = "0x20")]
    public bool AllowConstructionOverTime;

    [Token(Token = "0x400886D")]
    [FieldOffset(Offset = "0x21")]
    public bool AllowBuildingRenovations;

    [Token(Token = "0x400886E")]
    [FieldOffset(Offset = "0x22")]
    public bool AllowTargetVisualsForBlueprints;

    [Token(Token = "0x400886F")]
    [FieldOffset(Offset = "0x23")]
    public bool AllowMaterialSwapOnBlueprintItems;

    [Token(Token = "0x4008870")]
    [FieldOffset(Offset = "0x24")]
    public float FloorAreaSeparationY;

    [Token(Token = "0x4008871")]
    [FieldOffset(Offset = "0x28")]
    public float SellableItemAlphaValue;

    [Token(Token = "0x4008872")]
    [FieldOffset(Offset = "0x2C")]
    public float LargestRaisedFloorHeight;

    /// <summary>
    /// This float and BlockingItemTemporaryDisplayDurationMax are adjacent floats at 0x30 and 0x34.
    /// The asset only stores them, so keeping Min no greater than Max depends on the values
    /// entered.
    /// </summary>
    [Token(Token = "0x4008873")]
    [FieldOffset(Offset = "0x30")]
    public float BlockingItemTemporaryDisplayDurationMin;

    [Token(Token = "0x4008874")]
    [FieldOffset(Offset = "0x34")]
    public float BlockingItemTemporaryDisplayDurationMax;

    [Token(Token = "0x4008875")]
    [FieldOffset(Offset = "0x38")]
    public float RecentBlockingItemPlacementReturnToCursorTime;

    /// <summary>
    /// The building cost settings are three ints and a refund multiplier float, spanning 0x3C to
    /// 0x4B. The room settings from 0x4C repeat the same four-field shape. Items get only a refund
    /// multiplier, at 0x5C.
    /// </summary>
    [Token(Token = "0x4008876")]
    [FieldOffset(Offset = "0x3C")]
    public int DefaultBuildingCostPerCell;

    [Token(Token = "0x4008877")]
    [FieldOffset(Offset = "0x40")]
    public int DefaultBuildingAdditionalCostPerCell;

    [Token(Token = "0x4008878")]
    [FieldOffset(Offset = "0x44")]
    public int DefaultBuildingNumCellsThresholdForAdditionalCost;

    [Token(Token = "0x4008879")]
    [FieldOffset(Offset = "0x48")]
    public float DefaultBuildingRefundMultiplier;

    [Token(Token = "0x400887A")]
    [FieldOffset(Offset = "0x4C")]
    public int DefaultRoomCostPerCell;

    [Token(Token = "0x400887B")]
    [FieldOffset(Offset = "0x50")]
    public int DefaultRoomAdditionalCostPerCell;

    [Token(Token = "0x400887C")]
    [FieldOffset(Offset = "0x54")]
    public int DefaultRoomNumCellsThresholdForAdditionalCost;

    [Token(Token = "0x400887D")]
    [FieldOffset(Offset = "0x58")]
    public float DefaultRoomRefundMultiplier;

    [Token(Token = "0x400887E")]
    [FieldOffset(Offset = "0x5C")]
    public float DefaultItemRefundMultiplier;

    /// <summary>
    /// The four FloorAreaDefinition fields are reference-sized, so they sit 8 bytes apart from 0x60
    /// to 0x7F: one main definition plus separate ones for drag-add, drag-subtract and
    /// drag-remove-tile.
    /// </summary>
    [Token(Token = "0x400887F")]
    [FieldOffset(Offset = "0x60")]
    public FloorAreaDefinition FloorAreaMainDefinition;

    [Token(Token = "0x4008880")]
    [FieldOffset(Offset = "0x68")]
    public FloorAreaDefinition FloorAreaDragAddDefinition;

    [Token(Token = "0x4008881")]
    [FieldOffset(Offset = "0x70")]
    public FloorAreaDefinition FloorAreaDragSubtractDefinition;

    [Token(Token = "0x4008882")]
    [FieldOffset(Offset = "0x78")]
    public FloorAreaDefinition FloorAreaDragRemoveTileDefinition;

    /// <summary>
    /// AssetReferenceT fields hold Addressables references typed to GameObject or Material. They
    /// name assets to be loaded rather than holding loaded objects, so whoever uses them has to
    /// load the asset first.
    /// </summary>
    [Token(Token = "0x4008883")]
    [FieldOffset(Offset = "0x80")]
    public AssetReferenceT<GameObject> DragRoomSizeMeasurerPrefab;

    [Token(Token = "0x4008884")]
    [FieldOffset(Offset = "0x88")]
    public AssetReferenceT<Material> DefaultBlueprintWallMaterial;

    [Token(Token = "0x4008885")]
    [FieldOffset(Offset = "0x90")]
    public AssetReferenceT<Material> DefaultBlueprintWallMaterialMinSize;

    [Token(Token = "0x4008886")]
    [FieldOffset(Offset = "0x98")]
    public AssetReferenceT<Material> DefaultBlueprintItemsMaterial;

    [Token(Token = "0x4008887")]
    [FieldOffset(Offset = "0xA0")]
    public AssetReferenceT<Material> DigSiteDefaultStencilMaterial;

    [Token(Token = "0x4008888")]
    [FieldOffset(Offset = "0xA8")]
    public float DigSiteBlueprintFloorHeightOffset;

    /// <summary>
    /// This bool at 0xAC is followed by the int gap size at 0xB0, so each one-byte bool still uses
    /// a 4-byte slot before the next int.
    /// </summary>
    [Token(Token = "0x4008889")]
    [FieldOffset(Offset = "0xAC")]
    public bool EnforceSurroundingTileGaps;

    [Token(Token = "0x400888A")]
    [FieldOffset(Offset = "0xB0")]
    public int DefaultBuildingSurroundingTileGap;

    [Token(Token = "0x400888B")]
    [FieldOffset(Offset = "0xB4")]
    public float BlueprintDragStartingPitch;

    [Token(Token = "0x400888C")]
    [FieldOffset(Offset = "0xB8")]
    public float BlueprintDragPitchIncrement;

    [Token(Token = "0x400888D")]
    [FieldOffset(Offset = "0xBC")]
    public float BlueprintDragMaxPitch;

    /// <summary>
    /// The audio setting is a plain string rather than an asset reference. As a reference it needs
    /// 8 bytes, so it occupies 0xC0 to 0xC7.
    /// </summary>
    [Token(Token = "0x400888E")]
    [FieldOffset(Offset = "0xC0")]
    public string BlueprintBuildAudio;

    /// <summary>
    /// The two renovation bools sit at 0xC8 and 0xC9. The next field is a reference and starts at
    /// 0xD0, leaving six bytes of padding so it aligns to 8.
    /// </summary>
    [Token(Token = "0x400888F")]
    [FieldOffset(Offset = "0xC8")]
    public bool ShowRenovationMainBoundary;

    [Token(Token = "0x4008890")]
    [FieldOffset(Offset = "0xC9")]
    public bool TintRenovationMainArea;

    [Token(Token = "0x4008891")]
    [FieldOffset(Offset = "0xD0")]
    public AssetReferenceT<Material> DefaultFloorMaterialRenovationBoundary;

    [Token(Token = "0x4008892")]
    [FieldOffset(Offset = "0xD8")]
    public AssetReferenceT<Material> WallMaterialUnderConstructionTest;

    /// <summary>
    /// The Color holds four floats (r, g, b, a) and fills 16 bytes, from 0xE0 to 0xEF, before
    /// DefaultDestructionVisual at 0xF0.
    /// </summary>
    [Token(Token = "0x4008893")]
    [FieldOffset(Offset = "0xE0")]
    public Color RenovationMainAreaTintColourScaler;

    [Token(Token = "0x4008894")]
    [FieldOffset(Offset = "0xF0")]
    public FloorAreaDestructionVisualDefinition DefaultDestructionVisual;

    /// <summary>
    /// UseConstructionEffect begins the construction-effect group, which runs through
    /// BuildingConstructionEffectInvokePercent at 0x128. Wall scaling has its own switch,
    /// UseConstructionWallScaling, with its own initial and final scale values.
    /// </summary>
    [Token(Token = "0x4008895")]
    [FieldOffset(Offset = "0xF8")]
    public bool UseConstructionEffect;

    [Token(Token = "0x4008896")]
    [FieldOffset(Offset = "0xFC")]
    public float ConstructionEffectDuration;

    [Token(Token = "0x4008897")]
    [FieldOffset(Offset = "0x100")]
    public float ConstructionEffectAnimSpeed;

    [Token(Token = "0x4008898")]
    [FieldOffset(Offset = "0x104")]
    public float ConstructionEffectFreqFactor;

    [Token(Token = "0x4008899")]
    [FieldOffset(Offset = "0x108")]
    public float ConstructionEffectScalableProportion;

    [Token(Token = "0x400889A")]
    [FieldOffset(Offset = "0x10C")]
    public float ConstructionEffectScalableProportionSmall;

    [Token(Token = "0x400889B")]
    [FieldOffset(Offset = "0x110")]
    public float ConstructionEffectWallScaleDuration;

    [Token(Token = "0x400889C")]
    [FieldOffset(Offset = "0x114")]
    public float ConstructionEffectMinTimeForReinvoke;

    [Token(Token = "0x400889D")]
    [FieldOffset(Offset = "0x118")]
    public bool UseConstructionWallScaling;

    [Token(Token = "0x400889E")]
    [FieldOffset(Offset = "0x11C")]
    public float DefaultInitialConstructionWallScale;

    [Token(Token = "0x400889F")]
    [FieldOffset(Offset = "0x120")]
    public float DefaultFinalConstructionWallScale;

    [Token(Token = "0x40088A0")]
    [FieldOffset(Offset = "0x124")]
    public float BuildingConstructionUpdatePeriodSeconds;

    [Token(Token = "0x40088A1")]
    [FieldOffset(Offset = "0x128")]
    public float BuildingConstructionEffectInvokePercent;

    /// <summary>
    /// The floor-tile effect group has its own switch, prefab, duration and limits. Its effect
    /// count cap and distance band are ints, and the rest are floats.
    /// </summary>
    [Token(Token = "0x40088A2")]
    [FieldOffset(Offset = "0x12C")]
    public bool UseFloorTileConstructionEffect;

    [Token(Token = "0x40088A3")]
    [FieldOffset(Offset = "0x130")]
    public AssetReferenceT<GameObject> FloorTilesConstructionEffectPrefab;

    [Token(Token = "0x40088A4")]
    [FieldOffset(Offset = "0x138")]
    public float FloorTileConstructionEffectDuration;

    [Token(Token = "0x40088A5")]
    [FieldOffset(Offset = "0x13C")]
    public float FloorTilesConstructionEffectRandomDistance;

    [Token(Token = "0x40088A6")]
    [FieldOffset(Offset = "0x140")]
    public int FloorTilesConstructionEffectMaxNumEffects;

    [Token(Token = "0x40088A7")]
    [FieldOffset(Offset = "0x144")]
    public int FloorTilesConstructionEffectDistanceBandTiles;

    [Token(Token = "0x40088A8")]
    [FieldOffset(Offset = "0x148")]
    public float FloorTilesConstructionEffectScale;

    [Token(Token = "0x40088A9")]
    [FieldOffset(Offset = "0x14C")]
    public float FloorTilesConstructionEffectHeightOffset;

    [Token(Token = "0x40088AA")]
    [FieldOffset(Offset = "0x150")]
    public float FloorTilesConstructionEffectPlaybackRate;

    /// <summary>
    /// FloorTilesConstructionEffectPlaybackRate ends at 0x153, so this reference starts at 0x158;
    /// the four-byte gap keeps it aligned to 8.
    /// </summary>
    [Token(Token = "0x40088AB")]
    [FieldOffset(Offset = "0x158")]
    public AssetReferenceT<GameObject> PlotEffectPrefab;

    [Token(Token = "0x40088AC")]
    [FieldOffset(Offset = "0x160")]
    public int MaxNumPlotEffects;

    [Token(Token = "0x40088AD")]
    [FieldOffset(Offset = "0x164")]
    public int FXDistanceBandTiles;

    [Token(Token = "0x40088AE")]
    [FieldOffset(Offset = "0x168")]
    public float LandscapeTilesRandomDistance;

    [Token(Token = "0x40088AF")]
    [FieldOffset(Offset = "0x16C")]
    public float PlotEffectScale;

    [Token(Token = "0x40088B0")]
    [FieldOffset(Offset = "0x170")]
    public float PlotEffectHeightOffset;

    /// <summary>
    /// PlotEffectHeightOffset ends at 0x173, so this reference likewise skips to 0x178.
    /// </summary>
    [Token(Token = "0x40088B1")]
    [FieldOffset(Offset = "0x178")]
    public AssetReferenceT<GameObject> PlotItemEffectPrefab;

    [Token(Token = "0x40088B2")]
    [FieldOffset(Offset = "0x180")]
    public float PlotItemEffectScale;

    [Token(Token = "0x40088B3")]
    [FieldOffset(Offset = "0x184")]
    public float PlotItemEffectHeightOffset;

    /// <summary>
    /// The dig-site floor effect has its own switch. Its timing, fade, amplitude, wave and jiggle
    /// values follow as consecutive floats from 0x18C to 0x1B3.
    /// </summary>
    [Token(Token = "0x40088B4")]
    [FieldOffset(Offset = "0x188")]
    public bool UseDigSiteFloorEffect;

    [Token(Token = "0x40088B5")]
    [FieldOffset(Offset = "0x18C")]
    public float DigSiteFloorEffectDuration;

    [Token(Token = "0x40088B6")]
    [FieldOffset(Offset = "0x190")]
    public float DigSiteFloorEffectFadeInFactor;

    [Token(Token = "0x40088B7")]
    [FieldOffset(Offset = "0x194")]
    public float DigSiteFloorEffectFadeOutFactor;

    [Token(Token = "0x40088B8")]
    [FieldOffset(Offset = "0x198")]
    public float DigSiteFloorEffectAmplitudeMax;

    [Token(Token = "0x40088B9")]
    [FieldOffset(Offset = "0x19C")]
    public float DigSiteFloorEffectVibrateWaveLength;

    [Token(Token = "0x40088BA")]
    [FieldOffset(Offset = "0x1A0")]
    public float DigSiteFloorEffectVibrateWaveLengthFactor;

    [Token(Token = "0x40088BB")]
    [FieldOffset(Offset = "0x1A4")]
    public float DigSiteFloorEffectVibrateWaveVelocityMin;

    [Token(Token = "0x40088BC")]
    [FieldOffset(Offset = "0x1A8")]
    public float DigSiteFloorEffectVibrateWaveVelocityMax;

    [Token(Token = "0x40088BD")]
    [FieldOffset(Offset = "0x1AC")]
    public float DigSiteFloorEffectItemJiggleDegs;

    [Token(Token = "0x40088BE")]
    [FieldOffset(Offset = "0x1B0")]
    public float DigSiteFloorEffectJiggleProcessTime;

    /// <summary>
    /// These count and probability values sit between the dig-site floor settings and the wall,
    /// object and floor effect prefabs. Two of them are ints, and the others are floats.
    /// </summary>
    [Token(Token = "0x40088BF")]
    [FieldOffset(Offset = "0x1B4")]
    public int MaxNumEffects;

    [Token(Token = "0x40088C0")]
    [FieldOffset(Offset = "0x1B8")]
    public float NumEffectsPerBoundaryTile;

    [Token(Token = "0x40088C1")]
    [FieldOffset(Offset = "0x1BC")]
    public float TimeBetweenEffectInvocations;

    [Token(Token = "0x40088C2")]
    [FieldOffset(Offset = "0x1C0")]
    public int NumFXToSpawnEachPeriod;

    [Token(Token = "0x40088C3")]
    [FieldOffset(Offset = "0x1C4")]
    public float ProbablityOfWallEffect;

    [Token(Token = "0x40088C4")]
    [FieldOffset(Offset = "0x1C8")]
    public float MaxObjectEffectsFactor;

    [Token(Token = "0x40088C5")]
    [FieldOffset(Offset = "0x1CC")]
    public float MinHeightVelocityForSpawn;

    [Token(Token = "0x40088C6")]
    [FieldOffset(Offset = "0x1D0")]
    public AssetReferenceT<GameObject> WallEffectPrefab;

    [Token(Token = "0x40088C7")]
    [FieldOffset(Offset = "0x1D8")]
    public float WallEffectHeightOffset;

    [Token(Token = "0x40088C8")]
    [FieldOffset(Offset = "0x1DC")]
    public float WallEffectScale;

    [Token(Token = "0x40088C9")]
    [FieldOffset(Offset = "0x1E0")]
    public AssetReferenceT<GameObject> ObjectEffectPrefab;

    [Token(Token = "0x40088CA")]
    [FieldOffset(Offset = "0x1E8")]
    public float ObjectEffectHeightOffset;

    [Token(Token = "0x40088CB")]
    [FieldOffset(Offset = "0x1EC")]
    public float ObjectEffectScale;

    [Token(Token = "0x40088CC")]
    [FieldOffset(Offset = "0x1F0")]
    public AssetReferenceT<GameObject> FloorEffectPrefab;

    [Token(Token = "0x40088CD")]
    [FieldOffset(Offset = "0x1F8")]
    public float FloorEffectHeightOffset;

    [Token(Token = "0x40088CE")]
    [FieldOffset(Offset = "0x1FC")]
    public float FloorEffectScale;

    /// <summary>
    /// Reach checks are capped twice, once per instance and once per frame, as two separate ints.
    /// </summary>
    [Token(Token = "0x40088CF")]
    [FieldOffset(Offset = "0x200")]
    public int MaxNumCanReachCallsPerInstance;

    [Token(Token = "0x40088D0")]
    [FieldOffset(Offset = "0x204")]
    public int MaxNumCanReachCallsPerFrame;

    [Token(Token = "0x40088D1")]
    [FieldOffset(Offset = "0x208")]
    public int MaxNumInvalidDisplayItems;

    /// <summary>
    /// There is a single inside-wall nav-link distance, but the outside distance is split into
    /// separate values for buildings and for rooms.
    /// </summary>
    [Token(Token = "0x40088D2")]
    [FieldOffset(Offset = "0x20C")]
    public float NavLinkInsideWallDistance;

    [Token(Token = "0x40088D3")]
    [FieldOffset(Offset = "0x210")]
    public float NavLinkOutsideWallDistanceBuilding;

    [Token(Token = "0x40088D4")]
    [FieldOffset(Offset = "0x214")]
    public float NavLinkOutsideWallDistanceRoom;

    [Token(Token = "0x40088D5")]
    [FieldOffset(Offset = "0x218")]
    public int ThresholdNumNavMeshPolys;

    /// <summary>
    /// Each LocalisedString fills 16 bytes. The first starts at 0x220, skipping four bytes after
    /// the int at 0x218, and the eleven strings run to 0x2CF.
    /// </summary>
    [Token(Token = "0x40088D6")]
    [FieldOffset(Offset = "0x220")]
    public LocalisedString RoomBuildPosInvalidRoomOnRoomText;

    [Token(Token = "0x40088D7")]
    [FieldOffset(Offset = "0x230")]
    public LocalisedString RoomBuildPosInvalidRoomOnPlotText;

    [Token(Token = "0x40088D8")]
    [FieldOffset(Offset = "0x240")]
    public LocalisedString RoomBuildPosInvalidMustBePlacedOutside;

    [Token(Token = "0x40088D9")]
    [FieldOffset(Offset = "0x250")]
    public LocalisedString RoomBuildPosInvalidGeneralText;

    [Token(Token = "0x40088DA")]
    [FieldOffset(Offset = "0x260")]
    public LocalisedString RoomBuildPosInvalidUnderContructionText;

    [Token(Token = "0x40088DB")]
    [FieldOffset(Offset = "0x270")]
    public LocalisedString RoomBuildPosInvalidCantAddToDigSiteInProgress;

    [Token(Token = "0x40088DC")]
    [FieldOffset(Offset = "0x280")]
    public LocalisedString RoomBuildPosInvalidDifferentPlotText;

    [Token(Token = "0x40088DD")]
    [FieldOffset(Offset = "0x290")]
    public LocalisedString RoomBuildPosInvalidCantBuildOnNonOwnedPlot;

    [Token(Token = "0x40088DE")]
    [FieldOffset(Offset = "0x2A0")]
    public LocalisedString RoomBuildPosInvalidNoAreasTilesToSubtract;

    [Token(Token = "0x40088DF")]
    [FieldOffset(Offset = "0x2B0")]
    public LocalisedString RoomBuildCantAffordDragAreaTiles;

    /// <summary>
    /// This is the last field with a recorded offset. The three fields after it carry only
    /// summaries and have initializers or defaults instead.
    /// </summary>
    [Token(Token = "0x40088E0")]
    [FieldOffset(Offset = "0x2C0")]
    public LocalisedString ItemPlacementInvalidPositionWithinRoomText;

    /// <summary> The tile count at which a scaling room holds its base capacity. </summary>
    public int BaseRoomTileCapacity = 1;

    /// <summary> How much the per-cell cost rises per definition ID. </summary>
    public int CostPerDefinitionIDPerCell;

    /// <summary> How much the capacity rises per definition ID. </summary>
    public float ItemCapacityPerDefinitionID;
}
