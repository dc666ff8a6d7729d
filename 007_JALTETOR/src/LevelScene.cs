using BELLENO.Core.Input;
using UnityEngine;

namespace JALTETOR
{
    /// <summary>
    /// The scene of the level being played: its timeline, cutscenes, input, inspector and
    /// simulation events. Instance is the one awake; with none, the tips scene is shown.
    /// </summary>
    public class LevelScene : MonoBehaviour
    {
        public static LevelScene Instance { get; private set; }

        /// <summary>
        /// Set when the tips scene stands in for a level.
        /// </summary>
        public static bool ShowingTips { get; private set; }

        public Timeline GameTimeline { get; set; }

        public CutsceneManager CutsceneManager { get; set; }

        public InputManager InputManager { get; set; }

        public InspectorManager InspectorManager { get; } = new InspectorManager();

        public SimulationEventManager SimulationEventManager { get; } = new SimulationEventManager();

        public static void SetToTips()
        {
            ShowingTips = true;
        }

        private void Awake()
        {
            Instance = this;
            ShowingTips = false;
        }

        private void OnDestroy()
        {
            if (Instance == this)
                Instance = null;
        }
    }
}
