/*
 * Runs as a game system that keeps a network of lines for each floor-area plot. It has calls to
 * add, move and remove lines, to look up or create a plot's network, and to find the network that
 * holds a given line.
 */
using System.Collections.Generic;
using BELLENO.Core;
using UnityEngine;

namespace JALTETOR.Procedural
{
    public class ItemNetworkManager : IGameSystem
    {
        /// <summary>
        /// Plots are dictionary keys, so each plot maps to at most one network here.
        /// </summary>
        private Dictionary<FloorAreaPlotInstance, ItemNetworkManager.Network> _networks;

        public void Destroy()
        {
        }

        public void AddLine(Line line, FloorAreaPlotInstance plot)
        {
        }

        public void MoveLine(Line line, FloorAreaPlotInstance newPlot)
        {
        }

        public void RemoveLine(Line line)
        {
        }

        public ItemNetworkManager.Network GetPlotNetwork(FloorAreaPlotInstance plot)
        {
            return null;
        }

        public ItemNetworkManager.Network CreatePlotNetwork(FloorAreaPlotInstance plot)
        {
            return null;
        }

        public ItemNetworkManager.Network GetNetworkOfLine(Line line)
        {
            return null;
        }

        private void OnLineMoved(Line line)
        {
        }

        private void RefreshLineConnections(Line line, bool refreshIntersectingLinesAlso = false)
        {
        }
        
        public class Network
        {
            public List<Line> Lines;
        }
    }
}
