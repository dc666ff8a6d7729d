using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace JALTETOR.GameLevelEditor
{
    /// <summary>
    /// The level editor's message windows: one is open at a time and its handler gets the answer.
    /// </summary>
    public partial class LevelEditorUI
    {
        private Func<int, bool> _windowHandler;
        private Action<PlotOptionsWindow.WindowStatus> _plotOptionsWindowHandler;

        /// <summary>
        /// The window shown now, as title and message; null when none is open.
        /// </summary>
        public string OpenWindowTitle { get; private set; }
        public string OpenWindowMessage { get; private set; }

        private void ShowWindow(string title, string message, string option1, string option2, string option3, Func<int, bool> handler)
        {
            OpenWindowTitle = title;
            OpenWindowMessage = message;
            _windowHandler = handler;
        }

        private void ShowConfirmationWindow(string title, string message, string confirm, string cancel = null, Func<int, bool> handler = null)
        {
            ShowWindow(title, message, confirm, cancel, null, handler);
        }

        /// <summary>
        /// Hands the answer to the open window's handler; the window closes when it returns true.
        /// </summary>
        public void AnswerWindow(int response)
        {
            if (_windowHandler == null || _windowHandler(response))
            {
                _windowHandler = null;
                OpenWindowTitle = null;
                OpenWindowMessage = null;
            }
        }

        private GameObject GetControlPanelParentGO()
        {
            return gameObject;
        }

        private void ShowPlotOptionsEditWindow(string plotName, ref GameObject parentGameObject, Action<PlotOptionsWindow.WindowStatus> handler)
        {
            PlotOptionsWindow.InputText = plotName;
            OpenWindowTitle = plotName;
            _plotOptionsWindowHandler = handler;
        }

        /// <summary>
        /// Folds the dropdown menu out, or back in when it is out: its buttons show only while it is
        /// out, the pop-out buttons (the last ones of the list, one a position) at their laid-out
        /// positions.
        /// </summary>
        private void ShowDropdownMenu(List<Button> buttonsToBeHidden, List<Vector2> dropDownButtonContentPositions, DropdownMenu dropDownMenu)
        {
            dropDownMenu.IsOpen = !dropDownMenu.IsOpen;
            int firstPopOut = buttonsToBeHidden.Count - dropDownButtonContentPositions.Count;
            for (int i = 0; i < buttonsToBeHidden.Count; i++)
            {
                Button button = buttonsToBeHidden[i];
                button.gameObject.SetActive(dropDownMenu.IsOpen);
                if (i >= firstPopOut && i - firstPopOut < dropDownButtonContentPositions.Count)
                    button.transform.localPosition = dropDownButtonContentPositions[i - firstPopOut];
            }
        }
    }
}
