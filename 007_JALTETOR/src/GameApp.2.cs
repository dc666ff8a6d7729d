using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.InputSystem;

namespace JALTETOR
{
    /// <summary>
    /// The start-up and update hooks and the input state that GameApp.cs reads and does not
    /// declare.
    /// </summary>
    public partial class GameApp
    {
        /// <summary>
        /// Run in order at Awake, before the app initialises.
        /// </summary>
        private static readonly List<Action> s_beforeStart = new List<Action>();

        /// <summary>
        /// Run in order once the app has started.
        /// </summary>
        private static readonly List<Action> s_afterStart = new List<Action>();

        /// <summary>
        /// Run in order on every update while a level is running.
        /// </summary>
        private static readonly List<Action> s_levelUpdate = new List<Action>();

        /// <summary>
        /// True while the game's input action maps are enabled.
        /// </summary>
        private bool inActionMapsEnabled;

        private bool shouldRunIntroOutroManager;

        /// <summary>
        /// The app's states: the object's type tells which state the app is in. It starts in the front end.
        /// </summary>
        private static readonly FrontEndState s_frontEndState = new FrontEndState();
        private static object s_currentAppState = s_frontEndState;
        private static object s_oldAppState;

        /// <summary>
        /// What the platform answered about a change of user or application state.
        /// </summary>
        private (bool switched, object newAppState, object oldAppState) appStateAlreadySwitched;

        /// <summary>
        /// True while the platform layer is pumped each frame.
        /// </summary>
        private bool updateSteam = true;

        /// <summary>
        /// Set once the app is shutting down; user changes are ignored after that.
        /// </summary>
        private bool shutdown;

        private bool _DEBUG_LOG_DOMM;

        /// <summary>
        /// Set by the input console commands: block the active inputs, or switch them off or on
        /// at the next update.
        /// </summary>
        private bool blockInputs;
        private bool disableInputsNow;
        private bool enableInputsNow;

        /// <summary>
        /// Watches the input devices and updates the UI when they change.
        /// </summary>
        private InputDevicesChangeObserver _inputChangeUI;

        /// <summary>
        /// The front end: its menus and DLC loading.
        /// </summary>
        public FrontEnd FrontEnd { get; } = new FrontEnd();

        /// <summary>
        /// Turns the camera's player controls on or off.
        /// </summary>
        private void EnableCameraControls(bool enable)
        {
            IsHUDControlActive = enable;
        }

        /// <summary>
        /// Logs a term that has no translation in the current language.
        /// </summary>
        private void MissingTranslationAction(string term)
        {
            Debug.LogWarning("Missing translation: " + term);
        }

        /// <summary>
        /// Applies the debug text modes that the localisation console commands set.
        /// </summary>
        private void DebugLocText_Update()
        {
            if (_showDebugLocKeys)
                ShowDebugLocKeys();
            if (_showMissingTranslations)
                ShowMissingTranslations();
        }

        /// <summary>
        /// True for a text that the current debug text mode leaves alone.
        /// </summary>
        private bool DebugLocTextFilter(LocaliseText text)
        {
            switch (_showMissingTranslationsMode)
            {
                case DebugLocTextMode.None:
                    return true;
                case DebugLocTextMode.AllTranslatedItems:
                    return text.IsLocKey;
                case DebugLocTextMode.ItemsMissingTranslation:
                    return !text.IsLocKey;
                default:
                    return false;
            }
        }

        private bool AltIsHeld()
        {
            return _keyboard != null && (_keyboard[Key.LeftAlt].isPressed || _keyboard[Key.RightAlt].isPressed);
        }

        /// <summary>
        /// Reads args[index] as a bool; on failure error holds the usage to show.
        /// </summary>
        private static bool TryParseConsoleCommandBool(string[] args, int index, string usage, out UnityConsole.ConsoleCommandResult error, out bool value)
        {
            value = false;
            if (args != null && args.Length > index && bool.TryParse(args[index], out value))
            {
                error = null;
                return true;
            }

            error = new UnityConsole.ConsoleCommandResult(usage, false);
            return false;
        }

        /// <summary>
        /// The debug text shown while the debug input map is enabled.
        /// </summary>
        [SerializeField]
        private GameObject text;

        public static void Quit()
        {
            Application.Quit();
        }

        /// <summary>
        /// Runs the after-start hooks that Initialise queued, once Unity starts the app.
        /// </summary>
        private void Start()
        {
            for (var i = 0; i < s_afterStart.Count; i++) s_afterStart[i]();
        }
    }
}
