using BELLENO.Core.Serialisation;
using UnityEngine;

namespace BELLENO.Core.Input
{
    public class InputManagerConfig : ScriptableObjectWithID
    {
        /// <summary>
        /// These two are serialized by Unity, so they are set in the asset.
        /// </summary>
        public float QuickMouseClickTime;
        public float MouseInputTimeout;
        public float TimeBeforePressIsHoldAction;
        public float HoldToConfirmTime;
        public bool UseToggleForRadialMenuOpen;
        public float TimeBeforeDirectionalUIScroll;
        public float TimeBetweenDirectionUIScroll;
        public float ScrollRectScrollPerSecond;
    }
}
