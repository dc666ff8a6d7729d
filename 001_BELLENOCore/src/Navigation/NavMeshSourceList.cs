using System.Collections.Generic;
using UnityEngine;
using UnityEngine.AI;

namespace BELLENO.Core.Navigation
{
    /// <summary>
    /// The sources a nav mesh build gathers: each added shape, box or mesh becomes one build
    /// source. The tag names the kind of source for the caller and is not kept.
    /// </summary>
    public class NavMeshSourceList : INavMeshSourceList
    {
        public List<NavMeshBuildSource> Sources { get; } = new List<NavMeshBuildSource>();

        public bool UseSecondaryNavArea { get; set; }

        public float SecondaryNavAreaOffset { get; set; }

        public int NumSourcesGatheredMain { get; set; }
        public int NumSourcesGatheredSecondary { get; set; }
        public int NumSourcesFromCachesMain { get; set; }
        public int NumSourcesFromCachesSecondary { get; set; }
        public int NumTileFloorAreasAdded { get; set; }
        public int NumMeshFloorAreasAdded { get; set; }
        public int NumMeshWallsAdded { get; set; }
        public int NumMeshLandscapesAdded { get; set; }

        /// <summary>
        /// A nav bounds adds its meshes when it has them, else its shape over its bounds.
        /// </summary>
        public void AddSource(NavBounds navBounds, string tag)
        {
            // A null nav bounds adds nothing and is not counted.
            if (navBounds == null)
                return;
            // With HasMesh set but Meshes null, the bounds shape is used instead.
            if (navBounds.HasMesh && navBounds.Meshes != null)
            {
                foreach (NavBoundsMesh mesh in navBounds.Meshes)
                    AddSource(mesh.Mesh, mesh.LocalToWorld, navBounds.AreaMask, tag);
                // Meshes replace the shape; the bounds shape is not added as well.
                return;
            }
            Bounds bounds = navBounds.Bounds;
            // Placed at the bounds centre with the object's rotation; scale stays one because size
            // carries the extent.
            AddSource(bounds.size, Matrix4x4.TRS(bounds.center, navBounds.transform.rotation, Vector3.one), navBounds.Shape, navBounds.AreaMask, tag);
        }

        public void AddSource(Vector3 size, Matrix4x4 transform, NavMeshBuildSourceShape shape, int areaType, string tag)
        {
            // The count goes to main or secondary by UseSecondaryNavArea at the time of adding, so
            // set it before gathering.
            CountSource();
            Sources.Add(new NavMeshBuildSource { size = size, transform = transform, shape = shape, area = areaType });
        }

        public void AddSource(Vector3 size, Vector3 position, NavMeshBuildSourceShape shape, int areaType, string tag)
        {
            AddSource(size, Matrix4x4.Translate(position), shape, areaType, tag);
        }

        public void AddSource(Bounds bounds, Vector3 position, Quaternion quat, NavMeshBuildSourceShape shape, int areaType, string tag)
        {
            // The bounds centre is local, so it is rotated by quat before offsetting position;
            // e.g. centre (1,0,0) turned 90 degrees about Y lands at position + (0,0,-1).
            AddSource(bounds.size, Matrix4x4.TRS(position + quat * bounds.center, quat, Vector3.one), shape, areaType, tag);
        }

        public void AddSource(Mesh mesh, Matrix4x4 transform, int areaType, string tag)
        {
            CountSource();
            // Size is not set for mesh sources; the mesh gives the extent.
            Sources.Add(new NavMeshBuildSource { transform = transform, shape = NavMeshBuildSourceShape.Mesh, area = areaType, sourceObject = mesh });
        }

        private void CountSource()
        {
            if (UseSecondaryNavArea)
                NumSourcesGatheredSecondary++;
            else
                NumSourcesGatheredMain++;
        }
    }
}
