/*
 * Serializable navigation settings: pathfinding iterations per frame, avoidance prediction time,
 * and three overrides, each a bool paired with the value that follows it.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using CalviZa;
using BELLENO.Core.GOOSE;
using BELLENO.Core.Logging;
using UnityEngine;
using UnityEngine.AI;
using UnityEngine.Events;
using UnityEngine.SceneManagement;

namespace BELLENO.Core.Navigation
{
    [Serializable]
    public class NavMeshSettings
    {
        public int PathFindingIterationsPerFrame;
        public float AvoidancePredictionTime;

        public bool OverrideVoxelSize;
        public float VoxelSize;
        public bool OverrideTileSize;
        public int TileSize;
        public bool OverrideAgentRadiusForNavMeshOnly;
        public float AgentRadiusForNavMeshOnly;
    }
}
