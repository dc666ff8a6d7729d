/*
 * Stateless helpers shared by floor-area visuals: placing flat floor objects, creating and tearing
 * down pending-destruction wall objects, pushing tile attributes and wall-effect settings into
 * wall meshes and corners, and keeping a capped list of particle effects per region of the floor.
 * The effect list is grown by CheckSpawnFloorTileFXItem, which groups coordinates into square
 * bands and spawns through SpawnFloorTileFXItem only while a band is below its cap.
 * UpdateFloorTileFXItems and DestroyFloorTileFXItems tear it down.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using BELLENO.Core.Grid;
using UnityEngine.AddressableAssets;
using UnityEngine.ResourceManagement.AsyncOperations;
using System;
using UnityEngine.AddressableAssets.ResourceLocators;

namespace JALTETOR
{
    public static class FloorAreaVisualUtils
    {
        /// <summary>
        /// Sets local Y, keeping the object's current local X and Z.
        /// </summary>
        public static void SetGameObjectLocalY(GameObject go, float localY)
        {
            var localPosition = go.transform.localPosition;
            go.transform.localPosition = new Vector3(localPosition.x, localY, localPosition.z);
        }

        public static AsyncOperationHandle<Material> SetupFloorGameObject(string gameObjectName, 
            out GameObject gameObject, out MeshRenderer meshRenderer, out MeshFilter meshFilter,
            AssetReferenceT<Material> materialRef,
            Transform parentTransform, 
            float offsetY = 0f,
            bool setupMesh = true)
        {
            // Casting null to Material picks the synchronous overload, so the object is built with
            // no material yet.
            SetupFloorGameObject(gameObjectName,
                out gameObject, out meshRenderer, out meshFilter,
                (Material)null,
                parentTransform,
                offsetY,
                setupMesh);

            // The loaded material is not applied here; the caller receives the handle, assigns its
            // result to the renderer and owns its release.
            var op = materialRef.LoadAssetAsync<Material>();

            return op;
        }

        public static void SetupFloorGameObject(string gameObjectName,
            out GameObject gameObject, out MeshRenderer meshRenderer, out MeshFilter meshFilter,
            Material material,
            Transform parentTransform,
            float offsetY = 0,
            bool setupMesh = true)
        {
            gameObject = new(gameObjectName);
            meshRenderer = gameObject.AddComponent<MeshRenderer>();
            // Without a mesh the filter output is null, so callers must not use it.
            if(setupMesh)
                meshFilter = gameObject.AddComponent<MeshFilter>();
            else
                meshFilter = null;

            gameObject.transform.SetParent(parentTransform, false);
            var t = gameObject.transform;
            // The transform is reset to the parent's origin plus the Y offset before rotating, so
            // the result does not depend on prior values.
            t.localPosition = new Vector3(0, offsetY, 0);
            t.localRotation = Quaternion.identity;
            t.localScale = Vector3.one;
            // A 90-degree turn about local X lays geometry built in the XY plane flat into the
            // parent's XZ plane.
            t.Rotate(90, 0, 0, Space.Self);

            // Assigned as the shared material, so no per-renderer copy is made.
            if (material != null)
                meshRenderer.sharedMaterial = material;
        }

        public static FloorAreaDestructionVisualDefinition GetPendingDestructionVisualDefinition(FloorAreaDestructionVisualDefinition destructionVisualDefinition = null)
        {
            // Falls back to the construction manager's debris definition, which may itself be
            // null.
            if (destructionVisualDefinition == null)
            {
                destructionVisualDefinition = GameHandler.Instance.ConstructionManager.DebrisDefinition;
            }
            return destructionVisualDefinition;
        }

        public static void CreatePendingDestructionObjects(
            FloorAreaDestructionVisualDefinition destructionVisualDefinition,
            string containerName, GameObject parent,
            ref GameObject destructionPendingVisualContainer,
            ref WallMeshRenderer destructionPendingVisualWallMeshRemderer)
        {
            // With no definition both outputs are set to null, overwriting whatever the caller
            // held without destroying it.
            if (destructionVisualDefinition != null)
            {
                destructionPendingVisualContainer = new(containerName);
                destructionPendingVisualContainer.transform.SetParent(parent.transform, false);
                destructionPendingVisualWallMeshRemderer = new(containerName, destructionPendingVisualContainer.transform);
                // The renderer is named like its container and takes the definition's pending
                // material set after creation.
                destructionPendingVisualWallMeshRemderer._wallMaterialSet = destructionVisualDefinition._pendingMaterialSet;
            }
            else
            {
                destructionPendingVisualContainer = null;
                destructionPendingVisualWallMeshRemderer = null;
            }
        }

        public static void DestroyPendingDestructionObjects(
            FloorAreaDestructionVisualDefinition destructionVisualDefinition,
            ref GameObject destructionPendingVisualContainer,
            ref WallMeshRenderer destructionPendingVisualWallMeshRemderer)
        {
            // Nothing is destroyed when the definition is null, so callers should pass the same
            // definition used to create the objects.
            if (destructionVisualDefinition != null)
            {
                destructionPendingVisualWallMeshRemderer?.Destroy();
                destructionPendingVisualWallMeshRemderer = null;

                UnityEngine.Object.Destroy(destructionPendingVisualContainer);
                destructionPendingVisualContainer = null;
            }
        }

        public static void DestroyPendingDestructionObjects(
                FloorAreaDestructionVisualDefinition destructionVisualDefinition,
                ref GameObject destructionPendingVisualContainer,
                ref WallMeshRendererInstanced destructionPendingVisualWallMeshRemderer)
        {
            // Same teardown for the instanced wall renderer.
            if (destructionVisualDefinition != null)
            {
                destructionPendingVisualWallMeshRemderer?.Destroy();
                destructionPendingVisualWallMeshRemderer = null;

                UnityEngine.Object.Destroy(destructionPendingVisualContainer);
                destructionPendingVisualContainer = null;
            }
        }

        public static void BuildWallMesh(WallMeshRenderer wallMeshRenderer, TileAttributeArray attributes,
            FloorAreaInstance floorArea,
            FloorAreaWallEffectType effectType = FloorAreaWallEffectType.None,
            float constructionEffectTime = 0, float constructionEffectDuration = 0,
            float constructionEffectScalableProportion = 0.5f,
            Vector3 buildEffectOffset = new Vector3()
            )
        {
            // Wall height comes from the builder's cell face size, not from the floor area.
            var wallHeight = BuilderTransformCalculator.CellFace.dims.y;

            {
                wallMeshRenderer.Height = wallHeight;
                wallMeshRenderer.Attributes = attributes;
                // The effect is enabled exactly when the type is not None; every setting is
                // written before OnTileAttributesChanged so the rebuild sees the new values. The
                // proportion defaults to 0.5 here.
                wallMeshRenderer.WallEffect.Enabled = effectType != FloorAreaWallEffectType.None;
                wallMeshRenderer.WallEffect.EffectType = effectType;
                wallMeshRenderer.WallEffect.EffectTime = constructionEffectTime;
                wallMeshRenderer.WallEffect.EffectDuration = constructionEffectDuration;
                wallMeshRenderer.WallEffect.ScalableProportion = constructionEffectScalableProportion;
                wallMeshRenderer.WallEffect.BuildEffectOffset = buildEffectOffset;

                wallMeshRenderer.OnTileAttributesChanged();
            }
        }

        /// <summary>
        /// Only reads the building's flag.
        /// </summary>
        public static bool IsBuildingWithSharedNoVisualExteriorWalls(FloorAreaInstance floorArea)
        {
            return floorArea.Building._bNoVisualExteriorWalls;
        }

        public static void BuildInternalWallMesh(WallMeshRenderer wallMeshRenderer, FloorAreaInstance floorArea)
        {
            // Uses the building's default query overload and no wall effect.
            var attributes = floorArea.Building.GetInternalWallTileAttributeArrayForBounds(floorArea.GridBounds);
            BuildWallMesh(wallMeshRenderer, attributes, floorArea);
        }

        public static void BuildExternalWallMesh(WallMeshRenderer wallMeshRenderer, FloorAreaInstance floorArea)
        {
            var attributes = floorArea.Building.GetExternalWallTileAttributeArrayForBounds(floorArea.GridBounds);
            BuildWallMesh(wallMeshRenderer, attributes, floorArea);
        }

        public static void BuildWallCorners(WallCorners wallCorners, TileAttributeArray attributes,
            FloorAreaInstance floorArea,
            FloorAreaWallEffectType effectType = FloorAreaWallEffectType.None,
            float constructionEffectTime = 0, float constructionEffectDuration = 0,
            float constructionEffectScalableProportion = 0.5f
            )
        {
            if (wallCorners != null)
            {
                // Unlike the mesh version this tolerates a null target; effect settings go in
                // first, then attributes, then the change notification against the main scene grid
                // and a material refresh.
                wallCorners.WallEffect.Enabled = effectType != FloorAreaWallEffectType.None;
                wallCorners.WallEffect.EffectType = effectType;
                wallCorners.WallEffect.EffectTime = constructionEffectTime;
                wallCorners.WallEffect.EffectDuration = constructionEffectDuration;
                wallCorners.WallEffect.ScalableProportion = constructionEffectScalableProportion;

                wallCorners.AttributesInternal = attributes;
                wallCorners.OnTileAttributesChanged(GameManager._MainScene._sceneGrid);
                wallCorners.UpdateMaterials();
            }
        }

        /// <summary>
        /// Destroys every item's object and empties the list, keeping the list itself; the list
        /// must not be null.
        /// </summary>
        public static void UpdateFloorTileFXItems(List<FloorTileFXItem> floorTileFXItems)
        {
            foreach (var item in floorTileFXItems)
            {
                item.Destroy();
            }
            floorTileFXItems.Clear();
        }

        public static void DestroyFloorTileFXItems(ref List<FloorTileFXItem> floorTileFXItems)
        {
            UpdateFloorTileFXItems(floorTileFXItems);
            // Clearing the ref lets CheckSpawnFloorTileFXItem allocate a new list on its next
            // call.
            floorTileFXItems = null;
        }

        public static void CheckSpawnFloorTileFXItem(ref List<FloorTileFXItem> floorTileFXItems,
            FloorAreaInstance floorArea, GridCoord localCoord,
            int maxNumEffects, int effectDistanceBandTiles,
            AssetReferenceT<GameObject> effectPrefab,
            float effectScale, float effectHeightOffset,
            float effectPlaybackRate)
        {
            // The list is created lazily on first use.
            if (floorTileFXItems == null)
                floorTileFXItems = new List<FloorTileFXItem>();

            //GridCoord banding removes randomness from the location of walkers to save on particles
            var bandedLocalCoord = GetFXBandedCoord(localCoord, effectDistanceBandTiles);

            //count how many walkers are already active in this area
            var currentWalkers = floorTileFXItems.Count(item => item._localCoordBanded.X == bandedLocalCoord.X && item._localCoordBanded.Y == bandedLocalCoord.Y);

            //if below max, spawn a new one
            if (currentWalkers < maxNumEffects)
            {
                // Example with bandTiles 2: band size is 16, so coordinates (37, 5) and (40, 12)
                // both fall in band (32, 0) and share one cap; with maxNumEffects 3 a fourth
                // request there spawns nothing, and a cap of 0 never spawns.
                SpawnFloorTileFXItem(floorTileFXItems, floorArea, localCoord,
                    effectDistanceBandTiles, effectPrefab,
                    effectScale, effectHeightOffset, effectPlaybackRate);
            }
        }

        public static void SpawnFloorTileFXItem(List<FloorTileFXItem> floorTileFXItems,
            FloorAreaInstance floorArea, GridCoord localCoord, int effectDistanceBandTiles, AssetReferenceT<GameObject> effectPrefab,
            float effectScale, float effectHeightOffset, float effectPlaybackRate)
        {
            // Start size scales with the local X coordinate alone: X 8 and effect scale 1 give 10
            // × 0.5 × 2 × 1 = 10, and X 0 gives 0.
            var baseScale = localCoord.X / 16f;

            var item = new FloorTileFXItem();
            item._localCoord = localCoord;
            item._localCoordBanded = GetFXBandedCoord(localCoord, effectDistanceBandTiles);

            item._reference = effectPrefab;
            // Instantiation is asynchronous; the callback below fills in the object and particle
            // settings later.
            var op = item._reference.InstantiateAsync();

            op.Completed += (AsyncOperationHandle<GameObject> handle) =>
            {
                item._gameObject = handle.Result;
                item._particleSystem = item._gameObject.GetComponent<ParticleSystem>();
                // Parented to the scene grid keeping its local transform, so the prefab's local
                // position is taken relative to the grid.
                item._gameObject.transform.SetParent(floorArea._mainScene._sceneGrid.transform, false);
                var main = item._particleSystem.main;
                main.startSize = 10 * baseScale * (1f / 0.5f) * effectScale;
                item._particleSystem.playbackSpeed = effectPlaybackRate;
            };

            // The item is added before instantiation finishes, so it already counts toward its
            // band's cap while _gameObject and _particleSystem are still null.
            floorTileFXItems.Add(item);
        }

        /// <summary>
        /// Rounds each coordinate down to a multiple of 8 × bandTiles by integer division;
        /// bandTiles must not be 0, and negative coordinates truncate toward zero, so -5 lands in
        /// band 0 alongside 5.
        /// </summary>
        static GridCoord GetFXBandedCoord(GridCoord inCoord, int effectDistanceBandTiles)
        {
            var listBand = 8;// 256px * 0.5 / 16;
            return new GridCoord(
                (inCoord.X / (listBand * effectDistanceBandTiles)) * (listBand * effectDistanceBandTiles),
                (inCoord.Y / (listBand * effectDistanceBandTiles)) * (listBand * effectDistanceBandTiles)
                );
        }
    }
}
