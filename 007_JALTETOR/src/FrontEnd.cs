using System.Collections.Generic;
using UnityEngine;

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

        public static void Setup()
        {
            IsSetUp = true;
        }

        public static void RepopulateNestedMenuScreen()
        {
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
