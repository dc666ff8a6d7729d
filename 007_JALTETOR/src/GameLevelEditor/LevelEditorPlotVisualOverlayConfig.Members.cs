using System.Collections.Generic;

namespace JALTETOR.GameLevelEditor
{
  /// <summary>
  /// The level editor's overlay switches and height offsets that its UI sets.
  /// </summary>
  public partial class LevelEditorPlotVisualOverlayConfig
  {
    /// <summary>
    /// The tile preset visuals shown, by plot layer.
    /// </summary>
    public class TilePresetVisualSet
    {
      /// <summary>
      /// The reference is readonly but the list is mutable, and ClearInstances empties it.
      /// </summary>
      public readonly List<EPlotLayer> ActiveLayers = new List<EPlotLayer>();
    }

    /// <summary>
    /// Created once per config, so the getter always returns the same set.
    /// </summary>
    public TilePresetVisualSet TilePresetVisuals { get; } = new TilePresetVisualSet();

    public float CurrentPlotTilesHeightAdjust { get; private set; }

    public float CurrentPlotAudioAmbienceVariablesHeightAdjust { get; private set; }

    public bool AllPresetVisualsShown { get; private set; }

    public bool AllAudioAmbienceVariablesShown { get; private set; }

    public bool CurrentPlotTilePresetsShown { get; private set; }

    public bool CurrentPlotAudioAmbienceVariablesShown { get; private set; }

    public FloorAreaPlotInstance LandscapePlot { get; private set; }

    public FloorAreaInstance BoundsArea { get; private set; }

    public void SetCurrentPlotTilesHeightAdjust(float heightAdjust) => CurrentPlotTilesHeightAdjust = heightAdjust;

    public void SetCurrentPlotAudioAmbienceVariablesHeightAdjust(float heightAdjust) => CurrentPlotAudioAmbienceVariablesHeightAdjust = heightAdjust;

    /// <summary>
    /// Zero means no height offset.
    /// </summary>
    public void ResetCurrentPlotOverlayTilePresetsHeightAdjust() => CurrentPlotTilesHeightAdjust = 0f;

    public void ResetCurrentPlotAudioAmbienceVariablesHeightAdjsut() => CurrentPlotAudioAmbienceVariablesHeightAdjust = 0f;

    public void ShowAllPresetVisuals(bool show, bool refresh) => AllPresetVisualsShown = show;

    public void ShowAllAudioAmbiencedVariables(bool show, bool refresh) => AllAudioAmbienceVariablesShown = show;

    public void ShowCurrentPlotTilePresets(bool show, bool refresh) => CurrentPlotTilePresetsShown = show;

    public void ShowCurrentPlotAudioAmbienceVariables(bool show, bool refresh) => CurrentPlotAudioAmbienceVariablesShown = show;

    public void ShowLandscape(FloorAreaPlotInstance plot) => LandscapePlot = plot;

    public void ShowPlotBounds(FloorAreaInstance area) => BoundsArea = area;

    /// <summary>
    /// Drops every shown overlay.
    /// </summary>
    public void ClearInstances()
    {
      TilePresetVisuals.ActiveLayers.Clear();
      LandscapePlot = null;
      BoundsArea = null;
    }
  }
}
