/*
 * Builds and maintains the inside and outside wall meshes and wall corners for one floor area,
 * each under its own container parented to the scene grid. CheckCreateScaffoldingObjects creates
 * the objects. RebuildWalls fetches the area's internal and external tile attribute arrays from
 * its building and feeds them to the corners and meshes. The wall-effect setters change a shared
 * effect state that RebuildWalls passes on to the meshes. Turning a build effect on gives the
 * building's staggered tile definitions per-tile copies of effect materials, which cleanup and
 * Destroy remove again.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.ResourceManagement.AsyncOperations;
using UnityEngine.AddressableAssets.ResourceLocators;
using BELLENO.Core.Grid;
using BELLENO.Core.Utils;

namespace JALTETOR
{
    public class FloorAreaVisualScaffolding
    {
        public WallMeshRenderer InternalWallMeshScaffolding => _internalWallMeshScaffolding;
        public WallMeshRenderer ExternalWallMeshScaffolding => _externalWallMeshScaffolding;

        /// <summary> The scaffolding's object: the container of its inside walls. </summary>
        public GameObject gameObject => _wallsInternalScaffoldingContainer;

        /// <summary>
        /// A plain reference check: unlike UnityEngine.Object, any non-null instance is true here,
        /// even after Destroy has run.
        /// </summary>
        public static implicit operator bool(FloorAreaVisualScaffolding scaffolding) => scaffolding is not null;

        /// <summary>
        /// Set only while a build effect with a shared material definition is active; it maps each
        /// per-tile effect material copy to that tile's default wall material.
        /// </summary>
        private MaterialMap _effectMaterialMap;

        /// <summary>
        /// The internal mesh renderer doubles as the created flag: CheckCreateScaffoldingObjects
        /// recreates everything when it is null.
        /// </summary>
        private WallMeshRenderer _internalWallMeshScaffolding = null;
        private WallMeshRenderer _externalWallMeshScaffolding = null;
        private GameObject _wallsInternalScaffoldingContainer;
        private GameObject _wallsExternalScaffoldingContainer;

        private WallCorners _internalCornersScaffolding = null;
        private WallCorners _externalCornersScaffolding = null;

        private FloorAreaConstructionVisualDefinition _constructionVisualDefinition;

        private Transform _parentContainer = null;

        private FloorAreaInstance _floorArea;

        /// <summary>
        /// Effect state written by SetUseWallEffect and read by BuildWallMesh; the type only
        /// reaches the meshes while this flag is true.
        /// </summary>
        private bool _useWallEffect = false;
        private FloorAreaWallEffectType _wallEffectType = FloorAreaWallEffectType.None;
        private bool _wallEffectScalingWallsOnly;
        /// <summary>
        /// Starts at 0 while the setters default to 1, so the first SetUseWallEffect call with
        /// default arguments always counts as a change and rebuilds.
        /// </summary>
        private float _wallEffectScalableProportion;
        private float _wallEffectTime;
        private float _wallEffectDuration;

        /// <summary>
        /// Passed to the building's attribute-array queries; changing it through
        /// SetUseFootprintTilesOnly rebuilds the walls.
        /// </summary>
        private bool _bUseFootprintTilesOnly = false;


        public void Destroy()
        {
            DestroyScaffoldingObjects();
        }

        /// <summary>
        /// Creation is gated on the internal mesh alone; if it is null every piece is recreated,
        /// reusing any container that still exists.
        /// </summary>
        public void CheckCreateScaffoldingObjects()
        {
            if(_internalWallMeshScaffolding == null)
            {
                CreateScaffoldingObjectsInternal();
            }
        }

        public void DestroyScaffoldingObjects()
        {
            DestroyScaffoldingObjectsInternal();
        }

        public void SetUseFootprintTilesOnly(bool bSet)
        {
            // Skipping an unchanged value avoids a full wall rebuild.
            if (_bUseFootprintTilesOnly == bSet)
                return;

            _bUseFootprintTilesOnly = bSet;
            RebuildWalls();
        }

        /// <summary>
        /// Each piece is optional, so this works before creation and after Destroy, refreshing only
        /// what exists.
        /// </summary>
        public void UpdateMaterials()
        {
            if (_externalCornersScaffolding != null)
            {
                _externalCornersScaffolding.UpdateMaterials();
            }
            if (_externalWallMeshScaffolding != null)
            {
                _externalWallMeshScaffolding.UpdateMaterials();
            }
            if (_internalCornersScaffolding != null)
            {
                _internalCornersScaffolding.UpdateMaterials();
            }
            if (_internalWallMeshScaffolding != null)
            {
                _internalWallMeshScaffolding.UpdateMaterials();
            }
        }

        /// <summary>
        /// Needs _floorArea to be set. The attribute arrays are fetched even when nothing is
        /// created, because the build helpers skip null targets. Internal pieces are built before
        /// external ones, and within each the corners before the mesh.
        /// </summary>
        public void RebuildWalls()
        {
            var attributesInternal = _floorArea.Building
                .GetInternalWallTileAttributeArrayForBounds(_floorArea.GridBounds, 0, _bUseFootprintTilesOnly);
            BuildWallCorners(_internalCornersScaffolding, attributesInternal);
            BuildWallMesh(_internalWallMeshScaffolding, attributesInternal);

            var attributesExternal = _floorArea.Building
                .GetExternalWallTileAttributeArrayForBounds(_floorArea.GridBounds, 0, _bUseFootprintTilesOnly);
            BuildWallCorners(_externalCornersScaffolding, attributesExternal);
            BuildWallMesh(_externalWallMeshScaffolding, attributesExternal);
        }

        /// <summary>
        /// Always uses the Construction effect type; time and duration are stored on every call,
        /// but walls rebuild only when the on flag, type, walls-only flag or proportion changes.
        /// </summary>
        public void SetUseConstructionEffect(bool bUseConstructionEffect, float time = 0, float duration = 1, bool bScalingWallsOnly = false, float scalableProportion = 1)
        {
            SetUseWallEffect(bUseConstructionEffect, 
                FloorAreaWallEffectType.Construction, 
                time, 
                duration, 
                bScalingWallsOnly, 
                scalableProportion);
        }

        public void SetUsePlotBuildEffect(bool bUsePlotBuildEffect, FloorAreaWallEffectType effectType, float time = 0, float duration = 1)
        {
            SetUseWallEffect(bUsePlotBuildEffect, effectType, time, duration, false);
        }

        /// <summary>
        /// Both plot-build callbacks switch the effect off with type None, which cleans up effect
        /// materials and rebuilds if anything was on.
        /// </summary>
        public void OnPlotBuildEffectStart()
        {
            SetUseWallEffect(false, FloorAreaWallEffectType.None);
        }
        public void OnPlotBuildEffectEnd()
        {
            SetUseWallEffect(false, FloorAreaWallEffectType.None);
        }

        private void SetUseWallEffect(bool bUseWallEffect, FloorAreaWallEffectType wallEffectType, float time = 0, float duration = 1, bool bScalingWallsOnly = false, float scalableProportion = 1)
        {
            // Time and duration are stored before the change test, so a call that changes only
            // these takes effect at the next rebuild rather than now.
            _wallEffectTime = time;
            _wallEffectDuration = duration;
            if (bUseWallEffect != _useWallEffect
            || wallEffectType != _wallEffectType
            || bScalingWallsOnly != _wallEffectScalingWallsOnly
            || scalableProportion != _wallEffectScalableProportion)
            {
                _useWallEffect = bUseWallEffect;
                _wallEffectType = wallEffectType;
                _wallEffectScalingWallsOnly = bScalingWallsOnly;
                _wallEffectScalableProportion = scalableProportion;

                // None and Destruction never get effect materials; turning the effect off, or
                // switching to either type, goes through cleanup instead. Example: (true,
                // Construction) sets up materials, while (true, Destruction) cleans them up yet
                // still passes Destruction to the meshes.
                if (_useWallEffect
                && _wallEffectType != FloorAreaWallEffectType.None
                && _wallEffectType != FloorAreaWallEffectType.Destruction)
                  
                {
                    SetupBuildEffectMaterials();
                }
                else
                {
                    CleanupBuildEffectMaterials();
                }

                RebuildWalls();
            }
        }

        private void CreateScaffoldingObjectsInternal()
        {
            // Falls back to the main scene's grid when no parent was given, and keeps it for later
            // recreations.
            if (_parentContainer == null)
            {
                _parentContainer = GameManager._MainScene._sceneGrid.transform;
            }

            //walls mesh renderer
            {
                if (_wallsInternalScaffoldingContainer == null)
                {
                    _wallsInternalScaffoldingContainer = new("BuildingWallsScaffolding_Interal");
                    // Passing false keeps the container's default local position, rotation and
                    // scale relative to the grid.
                    _wallsInternalScaffoldingContainer.transform.SetParent(_parentContainer, false);
                }
                // Any existing renderer is destroyed before being replaced, so repeated creation
                // does not leave old ones behind.
                _internalWallMeshScaffolding?.Destroy();
                _internalWallMeshScaffolding = new("BuildingWallMeshScaffolding_Interal", _wallsInternalScaffoldingContainer.transform);
            }

            {
                if (_wallsExternalScaffoldingContainer == null)
                {
                    _wallsExternalScaffoldingContainer = new("BuildingWallsScaffolding_External");
                    _wallsExternalScaffoldingContainer.transform.SetParent(_parentContainer, false);
                }
                _externalWallMeshScaffolding?.Destroy();
                _externalWallMeshScaffolding = new("BuildingWallMeshScaffolding_External", _wallsExternalScaffoldingContainer.transform);
            }

            //floor areas
            {
                _internalCornersScaffolding?.Destroy();
                // The third argument is false for the inside corners and true for the outside
                // ones; both cover the floor area's grid bounds.
                _internalCornersScaffolding = new(_floorArea.Building, _floorArea.GridBounds, false);

                _externalCornersScaffolding?.Destroy();
                _externalCornersScaffolding = new(_floorArea.Building, _floorArea.GridBounds, true);
            }
        }

        private void SetupBuildEffectMaterials()
        {
            // Drops any earlier map before the per-tile materials are rebuilt.
            _effectMaterialMap?.Destroy();
            _effectMaterialMap = null;

            var tilesetDef = _floorArea.Building.BuildingFootprintGroupData.TilesetDef;

            // Walls-only scaling uses no tileset reference at all; otherwise PlotBuild picks the
            // plot effect reference and every other type the construction one. With no usable
            // reference the loop is skipped and only the containers are hidden.
            var constructionRef = _wallEffectScalingWallsOnly ?
                null
                : _wallEffectType == FloorAreaWallEffectType.PlotBuild ?
                tilesetDef._floorBoundingTilePlotEffectRef :
                tilesetDef._floorBoundingTileConstructionEffectRef;

            if(constructionRef != null)
            {
                if(constructionRef._isValid)
                {
                    // Reads the already loaded asset; the MaterialDefinition on it may supply one
                    // shared material.
                    var gameObject = constructionRef.Asset as GameObject;
                    var materialDef = gameObject.GetComponent<MaterialDefinition>();
                    var materialRef = materialDef._material;

                    // With a shared material every staggered tile definition gets a copy of it and
                    // the map is filled; without one, each tile looks up its own entry for the
                    // effect type and no map is kept.
                    var bHasMaterial = materialRef != null;
                    if(bHasMaterial)
                    {
                        _effectMaterialMap = new MaterialMap();
                    }

                    foreach (var kvp in _floorArea.Building.BuildingFootprintGroupData.TilesetDef._floorStaggeredTileDefs)
                    {
                        var def = kvp.Value;
                        Material finalMaterial = null;
                        if (bHasMaterial)
                        {
                            finalMaterial = materialRef;
                        }
                        else
                        {
                            bool bFound = false;
                            // Takes the first entry whose type matches; tiles with no match keep
                            // their current effect material.
                            foreach (var effectEntry in def._blendEffect._wallEffectEntries)
                            {
                                if(effectEntry._effectType == _wallEffectType)
                                {
                                    finalMaterial = effectEntry._material;
                                    bFound = true;
                                    break;
                                }
                            }
                            if(!bFound)
                            {
                                //no custom material, not a bounding tile so leave as empty material
                                continue;
                            }
                        }

                        // Each tile gets its own instantiated copy, so the source material is not
                        // changed and the copies are destroyed again by cleanup.
                        def._blendEffect._wallEffectMaterial = CreateMaterialForEffect(finalMaterial, def.transform);

                        // Only runs when a shared material exists, since the map is null
                        // otherwise; the effect copy is the key and the tile's default wall
                        // material the value.
                        _effectMaterialMap?.Add(def._blendEffect._wallEffectMaterial, def._blendEffect._defaultWallMaterial);
                    }
                }
            }

            // Both containers are hidden whenever effect materials are set up, whether or not a
            // reference was found; in this class they come back active only when recreated after
            // DestroyScaffoldingObjects.
            _wallsInternalScaffoldingContainer.SetActive(false);
            _wallsExternalScaffoldingContainer.SetActive(false);
        }

        private void CleanupBuildEffectMaterials()
        {
            // Destroys the per-tile effect copies and clears their references so the tile
            // definitions no longer point at destroyed materials.
            foreach (var kvp in _floorArea.Building.BuildingFootprintGroupData.TilesetDef._floorStaggeredTileDefs)
            {
                UnityEngine.Object.Destroy(kvp.Value._blendEffect._wallEffectMaterial!);
                kvp.Value._blendEffect._wallEffectMaterial = null;
            }

            _effectMaterialMap?.Destroy();
            _effectMaterialMap = null;
        }

        /// <summary>
        /// Returns a new instance of the given material, owned by the caller.
        /// </summary>
        private Material CreateMaterialForEffect(Material mat, Transform transform, Transform offsetTransform = null)
        {
            var finalMaterial = Material.Instantiate(mat) as Material;
            return finalMaterial;
        }

        private void DestroyScaffoldingObjectsInternal()
        {
            // Same material cleanup as CleanupBuildEffectMaterials, then renderers, containers and
            // corners are destroyed and their fields nulled, so CheckCreateScaffoldingObjects
            // rebuilds them from scratch.
            foreach (var kvp in _floorArea.Building.BuildingFootprintGroupData.TilesetDef._floorStaggeredTileDefs)
            {
                UnityEngine.Object.Destroy(kvp.Value._blendEffect._wallEffectMaterial!);
                kvp.Value._blendEffect._wallEffectMaterial = null;
            }

            _effectMaterialMap?.Destroy();
            _effectMaterialMap = null;

            //destroy mesh renderers
            {
                // Each renderer is destroyed before its container.
                _internalWallMeshScaffolding?.Destroy();
                _internalWallMeshScaffolding = null;
                UnityEngine.Object.Destroy(_wallsInternalScaffoldingContainer);
                _wallsInternalScaffoldingContainer = null;
            }

            {
                _externalWallMeshScaffolding?.Destroy();
                _externalWallMeshScaffolding = null;
                UnityEngine.Object.Destroy(_wallsExternalScaffoldingContainer);
                _wallsExternalScaffoldingContainer = null;
            }

            //destroy floor areas
            {
                _internalCornersScaffolding?.Destroy();
                _internalCornersScaffolding = null;

                _externalCornersScaffolding?.Destroy();
                _externalCornersScaffolding = null;
            }
        }

        private void BuildWallCorners(WallCorners wallCorners, TileAttributeArray attributes)
        {
            if (wallCorners != null)
            {
                // Attributes are assigned before the change notification so the corners rebuild
                // from the new array, then materials are refreshed.
                wallCorners.AttributesInternal = attributes;
                wallCorners.OnTileAttributesChanged(GameManager._MainScene._sceneGrid);
                wallCorners.UpdateMaterials();
            }
        }

        private void BuildWallMesh(WallMeshRenderer wallMeshRenderer, TileAttributeArray attributes)
        {
            if (wallMeshRenderer != null)
            {
                // The stored effect type is passed only while the effect is on, otherwise None;
                // stored time, duration, proportion and the building's offset are passed
                // unchanged.
                FloorAreaVisualUtils.BuildWallMesh(wallMeshRenderer, attributes, _floorArea,
                    _useWallEffect ?
                    _wallEffectType
                    : FloorAreaWallEffectType.None,
                    _wallEffectTime,
                    _wallEffectDuration,
                    _wallEffectScalableProportion,
                    _floorArea.Building.ConstructionEffectOffset);

                wallMeshRenderer.UpdateMaterials();
            }
        }
    }
}
