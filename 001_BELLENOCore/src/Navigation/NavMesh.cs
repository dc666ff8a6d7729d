using System;
using BELLENO.Core.Maths;
using BELLENO.Core.Utils;
using Unity.Profiling;
using UnityEngine;
using UnityEngine.AI;
using Object = UnityEngine.Object;

namespace BELLENO.Core.Navigation
{
    public class NavMesh : MustCallDestroy, IGameSystemUpdate, IGameSystem
    {
        #region Profiler Markers
    
        static readonly ProfilerMarker BELLENO_Core_Navigation_NavMesh_OnUpdate_Marker = new(ProfilerCategory.Scripts, "BELLENO.Core.Navigation.NavMesh.OnUpdate");
        static readonly ProfilerMarker BELLENO_Core_Navigation_NavMesh_OnUpdate_OnGatherNavMeshSources_Marker = new(ProfilerCategory.Scripts, "BELLENO.Core.Navigation.NavMesh.OnUpdate.OnGatherNavMeshSources");
        static readonly ProfilerMarker BELLENO_Core_Navigation_NavMesh_OnUpdate_UpdateNavMeshDataAsync_Marker = new(ProfilerCategory.Scripts, "BELLENO.Core.Navigation.NavMesh.OnUpdate.UpdateNavMeshDataAsync");
        static readonly ProfilerMarker BELLENO_Core_Navigation_NavMesh_GetTriangulation_Marker = new(ProfilerCategory.Scripts, "BELLENO.Core.Navigation.NavMesh.GetTriangulation");
        static readonly ProfilerMarker BELLENO_Core_Navigation_NavMesh_DebugDrawNavMesh_Marker = new(ProfilerCategory.Scripts, "BELLENO.Core.Navigation.NavMesh.DebugDrawNavMesh");
        static readonly ProfilerMarker BELLENO_Core_Navigation_NavMesh_BuildComplete_Marker = new(ProfilerCategory.Scripts, "BELLENO.Core.Navigation.NavMesh.BuildComplete");
        static readonly ProfilerMarker BELLENO_Core_Navigation_NavMesh_ForceBuild_Marker = new(ProfilerCategory.Scripts, "BELLENO.Core.Navigation.NavMesh.ForceBuild");
        static readonly ProfilerMarker BELLENO_Core_Navigation_NavMesh_GetRandomLocation_Marker = new(ProfilerCategory.Scripts, "BELLENO.Core.Navigation.NavMesh.GetRandomLocation");
        static readonly ProfilerMarker BELLENO_Core_Navigation_NavMesh_ValidPosition_Marker = new(ProfilerCategory.Scripts, "BELLENO.Core.Navigation.NavMesh.ValidPosition");
        static readonly ProfilerMarker BELLENO_Core_Navigation_NavMesh_CanReach_Marker = new(ProfilerCategory.Scripts, "BELLENO.Core.Navigation.NavMesh.CanReach");
        static readonly ProfilerMarker BELLENO_Core_Navigation_NavMesh_PointsOnNavMesh_Marker = new(ProfilerCategory.Scripts, "BELLENO.Core.Navigation.NavMesh.PointsOnNavMesh");
        static readonly ProfilerMarker BELLENO_Core_Navigation_NavMesh_CalculatePath_Marker = new(ProfilerCategory.Scripts, "BELLENO.Core.Navigation.NavMesh.CalculatePath");
        static readonly ProfilerMarker BELLENO_Core_Navigation_NavMesh_CanReachByStatus_Marker = new(ProfilerCategory.Scripts, "BELLENO.Core.Navigation.NavMesh.CanReachByStatus");
        static readonly ProfilerMarker BELLENO_Core_Navigation_NavMesh_GetMidPoint_Marker = new(ProfilerCategory.Scripts, "BELLENO.Core.Navigation.NavMesh.GetMidPoint");
        static readonly ProfilerMarker BELLENO_Core_Navigation_NavMesh_EvaluatePathMidPoint_Marker = new(ProfilerCategory.Scripts, "BELLENO.Core.Navigation.NavMesh.EvaluatePathMidPoint");
        static readonly ProfilerMarker BELLENO_Core_Navigation_NavMesh_CanReach_withpathDist_Marker = new(ProfilerCategory.Scripts, "BELLENO.Core.Navigation.NavMesh.CanReach_withpathDist");
        #endregion
    
        #region Private Fields
    
        NavMeshBuildSettings _navMeshBuildSettings;
        
        readonly NavMeshData _navMeshData;
        readonly NavMeshDataInstance _navMeshDataInstance;
        readonly Bounds _worldNavBounds;

        readonly NavMeshPath _canReachPath;
        readonly NavMeshSourceList _sourceList;
        
        public Action<INavMeshSourceList> OnGatherNavMeshSources;
        
        AsyncOperation _asyncOperation;
        
        NavMeshTriangulation _triangulation;
        bool _shouldRebuildTriangulation;
        
        public bool Dirty { get; set; } = false;
        #endregion
        #region Public Fields

        public bool IsBuilding { get; private set; } = false;
        public Action OnStart;
        public Action OnComplete;
        public Action<INavMeshSourceList> OnSourcesGathered;

        public float LastBuildStartTime { get; private set; } = 0;
        public float LastBuildCompleteTime { get; private set; } = 0;
        public float LastBuildCompleteStartTime { get; private set; } = 0;
        
        public float LastBuildStartTimeUsingSecondaryNavArea { get; private set; } = 0;
        public float LastBuildCompleteTimeUsingSecondaryNavArea { get; private set; } = 0;
        public float LastBuildCompleteStartTimeUsingSecondaryNavArea { get; private set; } = 0;
        
        
        public bool IsUsingSecondaryNavArea { get; private set; } = false;
        public float SecondaryNavAreaOffset = 0.5f;
        
        public Bounds2D? SelectedWaypointBounds = null;
        
        static Vector3[] _cornersCache;
        #endregion
        
        public INavMeshSourceList SourceList => null;

        public Vector3[] Corners => default;
        

        #region Public Functions
        
        public NavMesh(Bounds worldBounds, int agentTypeID, NavMeshSettings settings)
        {
        }
        
        public override void Destroy()
        {
        }
        
        void RegisterConsoleCommands()
        {
        }
        
        void UnRegisterConsoleCommands()
        {
        }
        
        public void OnUpdate()
        {
        }
        
        public void OnDrawGizmos()
        {
        }
        
        public void SetUsingSecondaryNavArea(bool bUseSecondaryNavArea)
        {
        }
        #endregion
        
        #region Private Functions
        NavMeshTriangulation GetTriangulation()
        {
            return default;
        }
        
        void DebugDrawNavMesh()
        {
        }
        
        void BuildComplete(AsyncOperation obj)
        {
        }        
        #endregion
        
        #region More Public Functions
        public void ForceBuild()
        {
        }
        
        const bool cUseSamplePositionWorkAround = true;

        public enum MidPointFailReason
        {
            None,
            StartNotOnNavmesh,
            EndNotOnNavmesh,
            PathIncomplete,
            Overshoot
        }
        
        public bool ValidPosition(Vector3 position, float distanceOffNavMeshToAllow, int navAreaID)
        {
            return default;
        }

        public static bool CheckApplySamplePositionWorkaround(Vector3 position, float distanceOffNavMeshToAllow, int navAreaID, out Vector3 closestHitWorldPosition)
        {
            closestHitWorldPosition = default;
            return default;
        }
        
        public bool ValidPosition(Vector3 position, float distanceOffNavMeshToAllow, int navAreaID, ref Vector3 sampledWorldPosition)
        {
            return default;
        }
        
        public int UpdateCorners()
        {
            return default;
        }

        public bool CanReach(Vector3 start, Vector3 end, int areaMask, float maxDistance = 0.25f, bool bCheckApplySamplePositionWorkaround = false)
        {
            return default;
        }
        
        public NavMeshPathStatus CanReachByStatus(Vector3 start, Vector3 end, int areaMask, float maxDistance = 0.25f)
        {
            return default;
        }

        public static MidPointFailReason GetMidpoint(Vector3 start, Vector3 end, out Vector3 midpoint, int areaMask, float lerp = 0.5f, float sampleDistance = 5f, bool allowPartialPath = false)
        {
            midpoint = default;
            return default;
        }

        public int GetNumPolys()
        {
            return default;
        }
        #endregion
    }
}
