/*
 * Level editor settings stored as a ScriptableObjectWithID asset and read by editor code. Some
 * assets are held as direct Material references, others as Addressables references that must be
 * loaded before use. The remaining fields are overlay alpha values, plot outline and indicator
 * sizes, height-amend snap, limit and step values for plots and items, and defaults applied when a
 * new plot is created.
 */
using BELLENO.Core.Serialisation;
using UnityEngine;
using UnityEngine.AddressableAssets;

namespace JALTETOR.GameLevelEditor
{
	public partial class LevelEditorConfig : ScriptableObjectWithID
	{				
		/// <summary>
		/// Addressables reference, so the prefab has to be loaded through Addressables before it
		/// can be instantiated; the plain Material fields below need no such load.
		/// </summary>
		public AssetReferenceT<GameObject> LevelEditorUIPrefab;

		/// <summary>
		/// The pop-up messages the level editor shows (web API message definitions).
		/// </summary>
		public System.Collections.Generic.List<ScriptableObject> PopUps = new System.Collections.Generic.List<ScriptableObject>();

		/// <summary>
		/// Whether the game starts with the level editor active (GameApp.IsGameEditorActive).
		/// </summary>
		public bool LevelEditorActive;

		public LandscapeBrushDefinition AddRemoveTerrainLandscapeBrush;
	
		public FloorAreaPlotDefinition PlotDragAreaDefinition;
		
		public AssetReferenceT<Material> PlotVisualMaterialHighlight;
		
		/// <summary>
		/// Plot tile materials for the invalid, default, unbuildable and no-navigation tile states.
		/// </summary>
		public Material PlotVisualTileMaterialInvalid;
		public Material PlotVisualTileMaterialDefault;
		public Material PlotVisualTileMaterialUnbuildable;
		public Material PlotVisualTileMaterialNoNavigation;
		
		public Material PlotVisualMaterialItemLayerBase;
		public Material PlotVisualMaterialItemLayerUnbuilt;
		public Material PlotVisualMaterialItemLayerBuilt;
		public Material PlotVisualMaterialItemLayerBuiltUp;
		
		public Material PlotVisualMaterialEditBase;
		public Material PlotVisualMaterialEditAdd;
		public Material PlotVisualMaterialEditSub;

		public AssetReferenceT<Material> PlotVisualMaterialAudioAmbience;

		public Material PlotVisualMaterialEditInvalid;

		public Material PlotVisualMaterialEditDragOutline;

		/// <summary>
		/// Overlay alpha for each plot state: selected, unselected and being edited.
		/// </summary>
		public float    LevelEditorSelectedPlotOverlayAlpha;
		public float    LevelEditorUnselectedPlotOverlayAlpha;
		public float    LevelEditorEditingPlotOverlayAlpha;

		/// <summary>
		/// Alpha of the plot tile materials, and the base material of the plot outline layer.
		/// </summary>
		public float PlotTileMaterialAlpha;

		public Material MaterialPlotOutlineLayerBase;

		public float LevelEditorPlotOutlineLayerAlpha;
		public float LevelEditorPlotItemLayerAlpha;
		public float LevelEditorPlotChildAreaLayerAlpha;
		
		public float LevelEditorPlotLandscapeLayerAlpha;
		
		public float LayerLandscapeIndicatorCellScale;

		/// <summary>
		/// Outline border size and vertical offset of the plot outline visual.
		/// </summary>
		public float PlotVisualOutlineBorderSize;
		
		public float PlotVisualOutlineOffsetY;

		/// <summary>
		/// Plot and item height amends each have their own snap amount; the scroll-wheel speed is a
		/// single shared value.
		/// </summary>
		public float HeightAmendMouseScrollWheelSpeed;

		public float HeightAmendSnapAmountPlot;

		public float HeightAmendSnapAmountItem;
		
		/// <summary>
		/// Min and max pairs are plain serialized floats with no check between them, so the asset
		/// has to keep each min at or below its max.
		/// </summary>
		public float PlotMinHeight;
		
		public float PlotMaxHeight;
		
		public float PlotHeightIncrAmount;
		
		public float ItemMinHeight;
		
		public float ItemMaxHeight;
		
		public float ItemHeightIncrAmount;
		
		public float OverlayHeightAdjustAmount;
		
		public Material PlotActivationItemHighlight;
		
		public Material PlotActivationItemHighlightNonSelected;
		
		public float PlotActivationItemHighlightScale;
		
		public float PlotActivationItemHighlightOffsetY;

		/// <summary>
		/// Room definition, landscape tool, weed and edge-mesh defaults for newly created plots.
		/// </summary>
		public RoomDefinition DefaultNewPlotRoomDefinition;
		
		public LandscapeToolDefinition DefaultNewPlotDefaultLandscapeTool;

		public bool DefaultNewPlotAllowWeeds;

		public bool DefaultNewPlotHasEdgeMesh;

		public float CameraBorderSize;
	}
}
