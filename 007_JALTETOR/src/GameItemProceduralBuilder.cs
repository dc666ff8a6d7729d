/*
 * Describes a stretchable procedural connector bound to one game item, implementing
 * IProceduralConnector on top of MustCallDestroy. Its read-only fields tie it to an item
 * definition, visual, instance, procedural GameObject and stretchable mesh filter and renderer,
 * and mutable fields hold a network, line, visualisation state and connection and intersection
 * point lists. Network, Line, GetTransform, GetConnectionVisualPrefab and SpawnConnectionPoint
 * return null, and the boolean queries return false. The update, rebuild and split methods have
 * empty bodies, so calling them in any order changes no state.
 */
using System.Collections.Generic;
using JALTETOR.Procedural;
using BELLENO.Core.Utils;
using UnityEngine;
using UnityEngine.AddressableAssets;
using UnityEngine.ResourceManagement.AsyncOperations;

namespace JALTETOR
{
    public class GameItemProceduralBuilder : MustCallDestroy, IProceduralConnector
    {
        public Vector3 PositionA { get; }

        public Vector3 PositionB { get; }

        public GameItemVisual Visual { get; set; }

        public Vector3 WaypointPositionA { get; set; }

        public Vector3 WaypointPositionB { get; set; }

        /// <summary>
        /// Returns null whatever _network holds, so callers must handle a missing network.
        /// </summary>
        public ProceduralConnectionNetwork Network
        {
            get
            {
                return null;
            }
        }

        /// <summary>
        /// Returns null rather than reading _line.
        /// </summary>
        public Line Line
        {
            get
            {
                return null;
            }
        }

        public GameItemInstance GameItemInstance { get; }

        public bool IsPerimeterCreationChildItem { get; set; }

        public void Rebuild()
        {
        }

        /// <summary>
        /// Overrides the MustCallDestroy hook with an empty body, so destruction releases none of
        /// the held objects.
        /// </summary>
        public override void Destroy()
        {
        }

        public void Regenerate()
        {
        }

        public void FinalizeProceduralMesh()
        {
        }

        public void OnFloorAreaChanged(FloorAreaInstance newFloorArea)
        {
        }

        private void OnLineConnectionsRefresh(Line line)
        {
        }

        /// <summary>
        /// Returns false in every case, so control points are never reported as overlapping in 2D.
        /// </summary>
        public bool AreControlPointsAtSamePosition2D()
        {
            return false;
        }

        private void UpdateNetworkLine()
        {
        }

        private void UpdateInternalTransforms()
        {
        }

        private void UpdateConnectionPointVisuals()
        {
        }

        public void UpdateBounds()
        {
        }

        private ProceduralConnectionPoint SpawnConnectionPoint()
        {
            return null;
        }

        /// <summary>
        /// relevance defaults to true, and value, min and max are all ignored by the empty body.
        /// </summary>
        public void SetVisualisationDataValue(float value, float min, float max, bool relevance = true)
        {
        }

        /// <summary>
        /// Takes world-space positions, but PositionA and PositionB are get-only, so nothing
        /// changes here.
        /// </summary>
        public void SetEndPoints(Vector3 worldPositionA, Vector3 worldPositionB)
        {
        }

        public AssetReferenceT<GameObject> GetConnectionVisualPrefab()
        {
            return null;
        }

        public Transform GetTransform()
        {
            return null;
        }

        public void SplitAtConnectionPoint(IProceduralConnectionPoint splitPoint)
        {
        }

        /// <summary>
        /// Returns false for any point, null included, so no point is ever reported as splittable.
        /// </summary>
        public bool CanSplitAtPoint(IProceduralConnectionPoint splitPoint)
        {
            return false;
        }

        private void SetNetwork(ProceduralConnectionNetwork network)
        {
        }

        /// <summary>
        /// Both out references are set to null on the only path, since C# requires every out
        /// parameter to be assigned; callers should read them only when the result is true.
        /// </summary>
        private bool TryGetCustomizationGameObjectReference(int customisationSwatchIndex, out AssetReferenceT<GameObject> stretchableMeshReference, out AssetReferenceT<GameObject> decoratorMeshReference)
        {
            stretchableMeshReference = null;
            decoratorMeshReference = null;
            return false;
        }

        private readonly GameItemDefinition _definition;

        private readonly GameItemVisual _gameItemVisual;

        private readonly GameItemInstance _gameItemInstance;

        private readonly GameObject _proceduralGameObject;

        private readonly MeshFilter _stretchableMeshFilter;

        private readonly MeshRenderer _stretchableMeshRenderer;

        private AssetReferenceT<GameObject> _stretchablePrefabReference;

        private AssetReferenceT<GameObject> _decoratorPrefabReference;

        private StretchableMesh _stretchableMesh;

        private ProceduralConnectionNetwork _network;

        private Line _line;

        private bool _isInVisualisationMode;

        /// <summary>
        /// Holds an id for visualisation shader data, kept apart from _isInVisualisationMode.
        /// </summary>
        private int _visualiationShaderDataId;

        private Material _cachedVisualisationMaterials;

        /// <summary>
        /// Connection points and intersection points are kept in separate lists.
        /// </summary>
        private List<ProceduralConnectionPoint> _connectionPointList;

        private List<ProceduralConnectionPoint> _intersectionPointList;

        /// <summary>
        /// Holds a count of network points, stored apart from both point lists.
        /// </summary>
        private int _numNetworkPoints;
    }
}
