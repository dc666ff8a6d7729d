/*
 * Holds what drawing one graph state needs: its definition, an index, a rectangle, one incoming
 * port and a list of outgoing ports.
 */
using BELLENO.Core.Rendering;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using UnityEngine;

namespace BELLENO.Core.GOOSE
{
    public class StateNode
    {
        #region Drawing
        public readonly StateDefinition Data;

        private readonly int _index;
        private Rect rd;

        public readonly TransitionPort InPort;
        public readonly List<TransitionPort> OutPorts;

        /// <summary>
        /// Static, so every StateNode shares one selected definition.
        /// </summary>
        private static StateDefinition _selectedData = null;
        #endregion // Drawing
    }
}
