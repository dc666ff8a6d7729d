/*
 * Describes a collector of Unity NavMeshBuildSource entries: overloads add a tagged source from
 * nav bounds, a size with a matrix or a position, bounds with a position and rotation, or a mesh,
 * and the gathered list is exposed. It also carries a secondary nav area switch with its offset,
 * and settable counters of sources gathered and areas added.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.AI;

namespace BELLENO.Core.Navigation
{
    public interface INavMeshSourceList
    {
        void AddSource(NavBounds navBounds, string tag);

        void AddSource(Vector3 size, Matrix4x4 transform, NavMeshBuildSourceShape shape, int areaType, string tag);

        void AddSource(Vector3 size, Vector3 position, NavMeshBuildSourceShape shape, int areaType, string tag);

        void AddSource(Bounds bounds, Vector3 position, Quaternion quat, NavMeshBuildSourceShape shape, int areaType, string tag);

        /// <summary>
        /// Takes no shape argument, unlike the other overloads, since the mesh supplies the
        /// geometry.
        /// </summary>
        void AddSource(Mesh mesh, Matrix4x4 transform, int areaType, string tag);

        List<NavMeshBuildSource> Sources { get; }

        bool UseSecondaryNavArea { get; set; }

        float SecondaryNavAreaOffset { get; set; }

        // stats
        int NumSourcesGatheredMain { get; set; }
        int NumSourcesGatheredSecondary { get; set; }
        int NumSourcesFromCachesMain { get; set; }
        int NumSourcesFromCachesSecondary { get; set; }
        int NumTileFloorAreasAdded { get; set; }
        int NumMeshFloorAreasAdded { get; set; }
        int NumMeshWallsAdded { get; set; }
        int NumMeshLandscapesAdded { get; set; }
    }
}
