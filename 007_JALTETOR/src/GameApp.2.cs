using System;
using System.Collections.Generic;
using UnityEngine;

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
