using JALTETOR.GameLevelEditor;

namespace JALTETOR
{
    /// <summary>
    /// The running level editor: its mode, the selected plot and layer, the brush and copy/paste
    /// settings, and the actions its buttons trigger.
    /// </summary>
    public class LevelEditorInstance
    {
        public enum EStatus
        {
            Editor,
            Gameplay
        }

        /// <summary>
        /// Starts in Editor, and only this class can change it.
        /// </summary>
        public EStatus Status { get; private set; } = EStatus.Editor;

        public LevelEditorConfig LevelEditorConfig { get; set; }

        public FloorAreaInstance FloorAreaInstance { get; set; }

        public FloorAreaPlotInstance SelectedPlotArea { get; set; }

        /// <summary>
        /// A new editor starts on the Base layer.
        /// </summary>
        public EPlotLayer CurrentLayer { get; set; } = EPlotLayer.Base;

        public EPlotTileType CurrentBrushTileType { get; set; }

        public bool CopyPasteLandscapeAllLayers { get; set; }

        public bool CopyPasteLayerObjects { get; set; }

        public ELevelEditorActivationItemIndex ActivationItemIndex { get; set; }

        public AudioAmbience.EPlotAudioAmbienceType CurrentAudioAmbience { get; set; }

        public LevelEditorPlotVisibilityConfig PlotVisualsVisibilityConfig { get; } = new LevelEditorPlotVisibilityConfig();

        public bool ExtendedCameraIsEnabled { get; set; }

        public string NewScenarioName { get; set; }

        public bool HasScenarioBeenLoadedThisSession { get; set; }

        public LevelEditorSaveAndLoadUI SaveAndLoadUI { get; }

        public LevelEditorInstance()
        {
            // The save and load UI gets a back reference to this instance and is built once per
            // instance.
            SaveAndLoadUI = new LevelEditorSaveAndLoadUI { LevelEditorInstance = this };
        }

        /// <summary>
        /// True only while Status is Gameplay.
        /// </summary>
        public bool IsGameplayPlaying() => Status == EStatus.Gameplay;

        /// <summary>
        /// Always false here, so callers never see the level's reachability as invalid.
        /// </summary>
        public bool IsLevelReachabilityInvalid() => false;

        public void OnButtonAddPlot()
        {
        }

        public void OnButtonRemovePlot()
        {
        }

        public void OnButtonEditPlot()
        {
        }

        public void OnButtonMovePlot()
        {
        }

        public void OnButtonMergePlots()
        {
        }

        public void OnButtonEditAmbience()
        {
        }

        public void OnButtonSelectionToLayer()
        {
        }

        public void OnButtonLevelEditorReinit(bool reloadScenario, bool keepCamera, bool keepSelection)
        {
        }
    }
}
