using BELLENO.Core.Serialisation;
using UnityEngine;

namespace BELLENO.Core.Input
{
    public class InputManagerConfig : ScriptableObjectWithID
    {
        /// <summary>
        /// Readonly fields are not serialized by Unity, so these two cannot be set in the asset and
        /// keep their value from code.
        /// </summary>
        public readonly float QuickMouseClickTime;
        public readonly float MouseInputTimeout;
        public float TimeBeforePressIsHoldAction;
        public float HoldToConfirmTime;
        public bool UseToggleForRadialMenuOpen;
        public float TimeBeforeDirectionalUIScroll;
        public float TimeBetweenDirectionUIScroll;
        public float ScrollRectScrollPerSecond;
    }
}
