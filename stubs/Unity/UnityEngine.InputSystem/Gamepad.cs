// Stand-in for UnityEngine.InputSystem.Gamepad, not the real one: only the members this project calls.
using System.Collections.Generic;
using UnityEngine.InputSystem.Controls;

namespace UnityEngine.InputSystem
{
    /// <summary>A gamepad: face buttons, shoulders, sticks and d-pad, named as binding paths name them.</summary>
    public class Gamepad : InputDevice
    {
        internal static readonly List<Gamepad> _all = new List<Gamepad>();

        public Gamepad()
        {
            buttonSouth = Add(new ButtonControl("buttonSouth"));
            buttonEast = Add(new ButtonControl("buttonEast"));
            buttonWest = Add(new ButtonControl("buttonWest"));
            buttonNorth = Add(new ButtonControl("buttonNorth"));
            leftShoulder = Add(new ButtonControl("leftShoulder"));
            rightShoulder = Add(new ButtonControl("rightShoulder"));
            leftTrigger = Add(new ButtonControl("leftTrigger"));
            rightTrigger = Add(new ButtonControl("rightTrigger"));
            startButton = Add(new ButtonControl("start"));
            selectButton = Add(new ButtonControl("select"));
            // Unity types the sticks as StickControl and the d-pad as DpadControl, with up, down,
            // left and right children; these are plain Vector2Controls.
            leftStick = Add(new Vector2Control("leftStick"));
            rightStick = Add(new Vector2Control("rightStick"));
            dpad = Add(new Vector2Control("dpad"));
        }

        public static Gamepad current { get; private set; }

        public static IReadOnlyList<Gamepad> all => _all;

        public ButtonControl buttonSouth { get; }

        public ButtonControl buttonEast { get; }

        public ButtonControl buttonWest { get; }

        public ButtonControl buttonNorth { get; }

        public ButtonControl leftShoulder { get; }

        public ButtonControl rightShoulder { get; }

        public ButtonControl leftTrigger { get; }

        public ButtonControl rightTrigger { get; }

        public ButtonControl startButton { get; }

        public ButtonControl selectButton { get; }

        public Vector2Control leftStick { get; }

        public Vector2Control rightStick { get; }

        public Vector2Control dpad { get; }

        public override void MakeCurrent() => current = this;
    }
}
