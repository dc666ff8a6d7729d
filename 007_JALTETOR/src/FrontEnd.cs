using System.Collections.Generic;
using UnityEngine;
using UnityEngine.AddressableAssets;
using UnityEngine.ResourceManagement.AsyncOperations;

namespace JALTETOR
{
    /// <summary>
    /// The front end: the start menus and the loading of DLC campaigns shown there. One front end
    /// runs at a time, so its state is shared.
    /// </summary>
    public class FrontEnd
    {
        /// <summary>
        /// The content branches whose runtime resources the DLC levels load.
        /// </summary>
        public static List<string> branchPaths = new List<string>();

        /// <summary>
        /// The DLC step now being logged, or null.
        /// </summary>
        public static string CurrentDLCLog { get; private set; }

        public static bool IsSetUp { get; private set; }
        public static bool DelayPopupPending { get; private set; }

        /// <summary>
        /// The Addressables key of the front end's menus (the start screen, the online status
        /// panel with its sign-in form, the popups).
        /// </summary>
        public const string MenusKey = "FrontEnd";

        /// <summary>
        /// The front end's menus, made by Setup; null before.
        /// </summary>
        public static GameObject Menus { get; private set; }

        /// <summary>
        /// Makes the front end's menus once; their popups show the game's message queue.
        /// </summary>
        public static void Setup()
        {
            if (IsSetUp)
                return;
            var handle = Addressables.InstantiateAsync(MenusKey);
            if (handle.Status != AsyncOperationStatus.Succeeded)
            {
                Debug.LogError("The front end's menus could not be made: " + handle.OperationException?.Message);
                return;
            }
            Menus = handle.Result;
            Object.DontDestroyOnLoad(Menus);
            Menus.GetComponentInChildren<PopupsUI>(true)?.Setup();
            IsSetUp = true;
        }

        /// <summary>
        /// Opens the front end's first screen, the start screen, in the menus. Back in the front end,
        /// a start screen already gone past (open and hidden) shows again and closes, which once signed
        /// in goes on to the save slots.
        /// </summary>
        public static void RepopulateNestedMenuScreen()
        {
            if (Menus == null)
                return;
            var startScreen = Menus.GetComponentInChildren<FrontendUIStartScreen>(true);
            if (startScreen != null && !startScreen.IsOpen)
                startScreen.OpenMenu();
            else if (startScreen != null && !startScreen.gameObject.activeSelf)
            {
                startScreen.OpenMenu();
                startScreen.CloseMenu();
            }
        }

        public static void CleanUpCoroutine()
        {
            CurrentDLCLog = null;
        }

        /// <summary>
        /// Asks the front end to show the delay popup when it next can.
        /// </summary>
        public static void NotifyDelayPopup()
        {
            DelayPopupPending = true;
        }

        public static void ExitCBG()
        {
            DelayPopupPending = false;
        }

        public static void StartDLCDebugLog(string label)
        {
            CurrentDLCLog = label;
            Debug.Log("DLC load start: " + label);
        }

        public static void StopDLCDebugLog()
        {
            if (CurrentDLCLog != null)
                Debug.Log("DLC load done: " + CurrentDLCLog);
            CurrentDLCLog = null;
        }
    }
}
