/*
 * Holds one rectangular piece of a Landscape: its grid index, size and offset, links to the eight
 * surrounding pieces, and a GameObject, Mesh and MeshRenderer for each of five layers (terrain,
 * terrain blend, objects, debug, edging). Separate public flags mark terrain and objects as dirty,
 * and read-only properties expose the meshes and renderers to other classes.
 */
using BELLENO.Core.Grid;
using BELLENO.Core.Utils;
using UnityEngine;
using UnityEngine.AddressableAssets;
using UnityEngine.ResourceManagement.AsyncOperations;

namespace JALTETOR
{
    public class LandscapePartition : MustCallDestroy
    {
        /// <summary>
        /// These four are readonly, so they can only be set in a constructor and stay fixed for the
        /// partition's lifetime.
        /// </summary>
        private readonly Landscape _landscape;
        private readonly Vector2Int _index;
        private readonly Vector2Int _size;
        private readonly Vector2Int _offset;
        /// <summary>
        /// Four axis-aligned and four diagonal neighbour links; they are not readonly, so they can
        /// be assigned after construction.
        /// </summary>
        private LandscapePartition _partitionNegX;
        private LandscapePartition _partitionPosX;
        private LandscapePartition _partitionNegY;
        private LandscapePartition _partitionPosY;
        private LandscapePartition _partitionNegXNegY;
        private LandscapePartition _partitionNegXPosY;
        private LandscapePartition _partitionPosXNegY;
        private LandscapePartition _partitionPosXPosY;

        public Vector2Int Size => _size;

        public Vector2Int Offset => _offset;

        public int RngX => default;

        public int MinX => default;

        /// <summary>
        /// Starts at -1 and has a private setter, so only this class can change it; MaxY works the
        /// same way, and NumCells likewise starts at zero.
        /// </summary>
        public int MaxX { get; private set; } = -1;

        public int RngY => default;

        public int MinY => default;

        public int MaxY { get; private set; } = -1;

        public int NumCells { get; private set; } = 0;

        /// <summary>
        /// The terrain, debug and edging GameObjects have no public accessor, so outside code
        /// reaches those layers only through their mesh and renderer.
        /// </summary>
        private GameObject _gameObjectTerrain;

        private Mesh _meshTerrain;

        public Mesh MeshTerrain => _meshTerrain;

        private MeshRenderer _meshRendererTerrain;

        public MeshRenderer MeshRendererTerrain => _meshRendererTerrain;

        private GameObject _gameObjectTerrainBlend;

        public GameObject GameObjectTerrainBlend => _gameObjectTerrainBlend;

        private Mesh _meshTerrainBlend;

        public Mesh MeshTerrainBlend => _meshTerrainBlend;

        private MeshRenderer _meshRendererTerrainBlend;

        public MeshRenderer MeshRendererTerrainBlend => _meshRendererTerrainBlend;

        private GameObject _gameObjectObjects;

        public GameObject GameObjectObjects => _gameObjectObjects;

        private Mesh _meshObjects;

        public Mesh MeshObjects => _meshObjects;

        private MeshRenderer _meshRendererObjects;

        public MeshRenderer MeshRendererObjects => _meshRendererObjects;

        private GameObject _gameObjectDebug;

        private Mesh _meshDebug;

        public Mesh MeshDebug => _meshDebug;

        private MeshRenderer _meshRendererDebug;

        public MeshRenderer MeshRendererDebug => _meshRendererDebug;

        private GameObject _gameObjectEdging;

        private Mesh _meshEdging;

        public Mesh MeshEdging => _meshEdging;

        private MeshRenderer _meshRendererEdging;

        public MeshRenderer MeshRendererEdging => _meshRendererEdging;

        /// <summary>
        /// These are public fields rather than properties, so any holder of the partition can set
        /// or clear them, and terrain and objects are tracked apart.
        /// </summary>
        public bool IsTerrainDirty;

        public bool IsObjectsDirty;

        /// <summary>
        /// Static Y offsets of 0.01 and 0.02 units, with one copy shared by every partition.
        /// </summary>
        private static Vector3 TerrainBlendPosition = new Vector3(0.0f, 0.01f, 0.0f);

        private static Vector3 TerrainObjectPosition = new Vector3(0.0f, 0.02f, 0.0f);

        /// <summary>
        /// A default handle reports IsValid() as false until a real Addressables load is assigned
        /// to it.
        /// </summary>
        private AsyncOperationHandle<Material> _pavementEdgingMaterialAsyncOperationHandle = new();

        public override void Destroy()
        {
        }

        public void FindAdjacentPartitions()
        {
        }

        public void SetShowPartition(bool show)
        {
        }

        public void SetShowPartitionDebug(bool show)
        {
        }
    }
}
