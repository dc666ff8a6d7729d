/*
 * Describes one port on a drawn state: the state ID it belongs to, a name, its WorldRect, a GUI
 * style and a click callback.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using BELLENO.Core.GOOSE;
using UnityEngine;

using GUIStyle = UnityEngine.GUIStyle;

namespace BELLENO.Core.GOOSE
{
   public class TransitionPort
    {
        public readonly int StateID;
        public readonly string Name;
        private readonly bool _external;

        public readonly Rect WorldRect;

        private readonly GUIStyle _style;

        /// <summary>
        /// The callback receives the port itself, so one handler can serve several ports.
        /// </summary>
        private readonly Action<TransitionPort> _onClick;
    }
}
