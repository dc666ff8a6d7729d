using System;
using UnityEngine;

namespace JALTETOR {

    public partial class PauseMenu {
        /// <summary>
        /// The player's input modes and the controller id of the on-screen quasi-keyboard.
        /// </summary>
        public static class PlayerInput {
            public enum InputMode {
                Default,
                OSK,
                UDK
            }

            public static readonly Guid QuasiKeyboardControllerGuid = Guid.Empty;
        }

        [SerializeField]
        Animator _animator;

        /// <summary>
        /// Gives up the focus while another menu is shown over the pause menu.
        /// </summary>
        void OnExitMenu() {
            IsFocused = false;
        }

        /// <summary>
        /// While true the pause menu can't be toggled; OnToggled tells whether it is now open, OnHidden that it has gone.
        /// </summary>
        public bool IsToggleBlocked;

        public UnityEngine.Events.UnityEvent OnHidden = new UnityEngine.Events.UnityEvent();

        public UnityEngine.Events.UnityEvent<bool> OnToggled = new UnityEngine.Events.UnityEvent<bool>();

        public bool GameplayOptionsEnabled { get; private set; } = true;

        public void SetGameplayOptionsEnabled(bool enabled) {
            GameplayOptionsEnabled = enabled;
        }

        /// <summary>
        /// Closes the menu and resumes the game.
        /// </summary>
        public void RemoveMenuAndResume() {
            CloseMenu();
            PauseMenuScreen.Unpause();
            OnToggled.Invoke(false);
            OnHidden.Invoke();
        }
    }
}
