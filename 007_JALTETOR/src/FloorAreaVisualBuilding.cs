/*
 * Builds and updates the visuals of a building floor area. It rebuilds the floor, the internal and
 * external wall meshes, the wall items and the corners from the area and chunk data. While
 * construction is under way it scales the walls in Y, and during construction and plot build
 * effects it swaps renderer materials for per-instance effect copies. Public setters record the
 * construction, renovation and effect state, and the rebuild passes read it, so the order of
 * setting and rebuilding matters. Effect copies are tracked from CreateMaterialForEffect until
 * DestroyEffectMaterials and must be taken off the renderers before they are freed. Floor and wall
 * customisation overrides start asynchronous texture or material loads, and the
 * ApplyVisualOverride overloads apply the results only while that override is still the pending
 * target.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using UnityEngine;
using UnityEngine.AddressableAssets;
using UnityEngine.ResourceManagement.AsyncOperations;

namespace JALTETOR
{
	public partial class FloorAreaVisualBuilding : FloorAreaVisual
	{
		/// <summary>
		/// Casts the base _visualDefinition directly, so reading this on an instance whose
		/// definition is of another type throws InvalidCastException rather than giving null. The
		/// static ApplyVisualOverride compares it with an override's AreaType.
		/// </summary>
		private FloorAreaVisualDefinitionBuilding Definition
		{
			get
			{
				return (FloorAreaVisualDefinitionBuilding)this._visualDefinition;
			}
		}

		public FloorAreaVisualDefinitionBuilding DefinitionBuilding
		{
			get
			{
				return this._definitionBuilding;
			}
		}

		public WallMeshRenderer InternalWallMesh
		{
			get
			{
				return this._internalWallMesh;
			}
		}

		public WallMeshRenderer ExternalWallMesh
		{
			get
			{
				return this._externalWallMesh;
			}
		}

		/// <summary>
		/// Y scale last applied to the wall renderers and wall items through
		/// SetConstructionWallScale; BuildWallMesh writes the field directly without touching the
		/// renderers.
		/// </summary>
		public float ConstructionWallScale
		{
			get
			{
				return this._constructionWallScale;
			}
		}

		public IFloorAreaVisualOverrideDefinition VisualOverrideWallInternal
		{
			get
			{
				return this._wallInternalOverride;
			}
		}

		public Material WallInternalOverrideMaterial
		{
			get
			{
				return this._wallInternalOverrideMaterial;
			}
		}

		public WallItemRenderer WallItemRenderer
		{
			get
			{
				return this._wallItemRenderer;
			}
		}

		/// <summary>
		/// Clears every construction and effect state and frees the effect's material copies before
		/// the base teardown, so a reused instance starts at zero scale with no effect.
		/// </summary>
		public override void Destroy()
		{
			this._underConstruction = false;
			this._renovationMode = false;
			this._useWallConstructionEffect = false;
			this._useWallPlotBuildEffect = false;
			this._containsPendingDestructionTiles = false;
			this._wallEffectType = FloorAreaWallEffectType.None;
			this._wallEffectTime = 0f;
			this._wallEffectDuration = 0f;
			this._wallEffectScalableProportion = 0f;
			this._wallEffectScalingWallsOnly = false;
			this._constructionWallScaleTarget = 0f;
			this._constructionWallScale = 0f;
			this.DestroyEffectMaterials();
			base.Destroy();
		}

		/// <summary>
		/// Nothing is rebuilt while renovation mode is on; the renovation wall path in RebuildWalls
		/// is reached through RebuildForWallEffects, which does not check the flag. Corners come
		/// last, and that order matters: BuildWallCorners clears matsApplied, which RebuildWalls
		/// reads.
		/// </summary>
		protected override void RebuildInternal()
		{
			if (this._renovationMode)
			{
				return;
			}
			this.RebuildFloor();
			this.RebuildWalls();
			this.ReBuildWallItems();
			this.RebuildCorners();
		}

		/// <summary>
		/// Outside construction the walls are first forced to full scale. When no construction
		/// effect is running, the scale then jumps straight to its target; while the effect runs,
		/// the scale is left as it is. The same four passes as RebuildInternal follow, but without
		/// the renovation-mode early exit.
		/// </summary>
		public void RebuildForWallEffects()
		{
			if (!this.ShouldUseConstructionWallScaling())
			{
				this.SetConstructionWallScale(1f, true);
			}
			if (!this._useWallConstructionEffect)
			{
				this.UpdateConstructionWallScale();
			}
			this.RebuildFloor();
			this.RebuildWalls();
			this.ReBuildWallItems();
			this.RebuildCorners();
		}

		public void CheckDestroyScaffolding()
		{
			// Scaffolding stays only for an owned plot that is under construction and not in
			// renovation mode; in any other case it is destroyed and the reference cleared.
			// Unity's implicit bool check is false for a null or destroyed component, so repeated
			// calls do nothing.
			bool keepScaffolding = !this._renovationMode && this._underConstruction && this._areaDataEntry is AreaOwnedPlotDataEntry;
			if (this._floorAreaVisualScaffolding && !keepScaffolding)
			{
				this._floorAreaVisualScaffolding.gameObject.SafeDestroyGameObject();
				this._floorAreaVisualScaffolding = null;
			}
		}

		/// <summary>
		/// Records the flag and re-evaluates scaffolding at once; walls are not rescaled or rebuilt
		/// here, so the construction path in RebuildWalls needs a rebuild to take effect.
		/// </summary>
		public void SetUnderConstruction(bool bSet)
		{
			this._underConstruction = bSet;
			this.CheckDestroyScaffolding();
		}

		/// <summary>
		/// Turns a build progress factor into a wall-scale target. The live scale follows only when
		/// bSyncTarget is set, and even then SetConstructionWallScale replaces it with 1 unless the
		/// area is under construction.
		/// </summary>
		public void SetConstructionProgress(float progressFactor, bool bSyncTarget = false)
		{
			this.SetConstructionWallScaleTarget(this.GetConstructionWallScaleForProgressFactor(progressFactor));
			if (bSyncTarget)
			{
				this.SetConstructionWallScale(this._constructionWallScaleTarget, false);
			}
		}

		/// <summary>
		/// Walls rise over the first 80% of progress and sink back over the rest. For 0.4, t = 0.4
		/// / 0.8 = 0.5; at 0.8, t = 1 (full height); at 0.9, t = 1 - 0.1 / 0.2 = 0.5; at 1.0, t =
		/// 0. Mathf.Lerp clamps t to 0..1, so progress below 0 or above 1 yields 0.
		/// </summary>
		public float GetConstructionWallScaleForProgressFactor(float progressFactor)
		{
			float fullHeightProgress = 0.8f;
			float t;
			if (progressFactor < fullHeightProgress)
			{
				t = progressFactor / fullHeightProgress;
			}
			else
			{
				float shrinkFraction = (progressFactor - fullHeightProgress) / (1f - fullHeightProgress);
				t = 1f - shrinkFraction;
			}
			return Mathf.Lerp(0f, 1f, t);
		}

		/// <summary>
		/// The renovation sound plays on every call that switches the mode on, even if it was
		/// already on. Rebuild is requested in both directions.
		/// </summary>
		public void SetRenovationMode(bool bSet)
		{
			this._renovationMode = bSet;
			if (this._renovationMode)
			{
				OneShotAudio.Play(ClientAudioContainer.Singleton.AreaRenovationEnteredClipPair, default(Vector3), null);
			}
			this.Rebuild();
		}

		public void SetContainsPendingDestructionTiles(bool bSet)
		{
			this._containsPendingDestructionTiles = bSet;
		}

		/// <summary>
		/// The render queue and sub-tile map are recorded before any material is copied, because
		/// CreateMaterialForEffect reads the queue and SetupCornersEffectMaterials evaluates tiles
		/// against the map. The walls-only flag and the proportion are stored for
		/// UpdateConstructionEffectWallScale and the corner tint.
		/// </summary>
		public void SetUseConstructionEffect(bool bUseConstructionEffect, float time = 0f, float duration = 1f, bool bScalingWallsOnly = false, float scalableProportion = 1f)
		{
			this._useWallConstructionEffect = bUseConstructionEffect;
			this._wallEffectTime = time;
			this._wallEffectDuration = duration;
			this._wallEffectScalingWallsOnly = bScalingWallsOnly;
			this._wallEffectScalableProportion = scalableProportion;
			if (this._useWallConstructionEffect)
			{
				this._effectMaterialMap.RenderQueue = ChunkMaterialCache.Get(this._chunkData.Major).renderQueue;
				this._effectMaterialMap.SubTileIndexMap = this._processedFloorSubTiles;
				this.SetupBuildEffectMaterials();
			}
			else
			{
				// Corner and wall-item cleanup run only when effect materials were applied. The
				// floor and wall materials are then reset from the containers, the effect copies
				// are destroyed, and a rebuild is queued.
				this.CleanupBuildEffectMaterials();
				this.UpdateMaterials();
				// The copies are freed only after UpdateMaterials has put container materials back
				// on the floor and walls, so no floor or wall renderer still points at a destroyed
				// copy.
				this.DestroyEffectMaterials();
				this.SetNeedsRebuild();
			}
		}

		/// <summary>
		/// Unlike SetUseConstructionEffect, this does not refresh the render queue or the sub-tile
		/// map, so the values last recorded there are reused. When the construction effect is also
		/// on, SetupBuildEffectMaterials takes the construction path, and the plot settings only
		/// change the stored type, time and duration.
		/// </summary>
		public void SetUsePlotBuildEffect(bool bUsePlotBuildEffect, FloorAreaWallEffectType effectType = FloorAreaWallEffectType.None, float time = 0f, float duration = 1f)
		{
			this._useWallPlotBuildEffect = bUsePlotBuildEffect;
			this._wallEffectType = effectType;
			this._wallEffectTime = time;
			this._wallEffectDuration = duration;
			this.SetupBuildEffectMaterials();
		}

		/// <summary>
		/// Swaps the floor and wall renderers to effect copies of their current materials, then the
		/// corners. Only the construction path also sets the wall-item shader state. matsApplied is
		/// false while copying and true after, which stops RebuildWalls from rebuilding full-height
		/// meshes over the effect. With neither effect active, nothing is copied and a rebuild is
		/// queued.
		/// </summary>
		private void SetupBuildEffectMaterials()
		{
			if (this._useWallConstructionEffect)
			{
				this.matsApplied = false;
				this._tempMaterials.Clear();
				float height = this._areaDataEntry.World.ChunksProvider.Grid.PieceHeightAtBoundDataPosition(this._worldPosition, this._minY);
				// Entries 0, 1 and 2 of _tempMaterials are assigned just below, before
				// SetupCornersEffectMaterials clears this shared list, so this order must stay.
				this._tempMaterials.Add(this.CreateMaterialForEffect(this.WallInternalMeshRenderer.material.Unwrap(), this.WallInternalMeshRenderer.transform, height));
				this._tempMaterials.Add(this.CreateMaterialForEffect(this.WallExternalMeshRenderer.material.Unwrap(), this.WallExternalMeshRenderer.transform, height));
				this._tempMaterials.Add(this.CreateMaterialForEffect(this.FloorMeshRenderer.material.Unwrap(), this.FloorMeshRenderer.transform, height));
				this.WallInternalMeshRenderer.material = this._tempMaterials[0].Wrap();
				this.WallExternalMeshRenderer.material = this._tempMaterials[1].Wrap();
				this.FloorMeshRenderer.material = this._tempMaterials[2].Wrap();
				this.SetupCornersEffectMaterials(this._internalCorners, height);
				this.SetupCornersEffectMaterials(this._externalCorners, height);
				this.SetupWallItemBuildEffectMaterials();
				this.matsApplied = true;
				return;
			}
			if (this._useWallPlotBuildEffect)
			{
				this.matsApplied = false;
				this._tempMaterials.Clear();
				float height = this._areaDataEntry.World.ChunksProvider.Grid.PieceHeightAtBoundDataPosition(this._worldPosition, this._minY);
				this._tempMaterials.Add(this.CreateMaterialForEffect(this.WallInternalMeshRenderer.material.Unwrap(), this.WallInternalMeshRenderer.transform, height));
				this._tempMaterials.Add(this.CreateMaterialForEffect(this.WallExternalMeshRenderer.material.Unwrap(), this.WallExternalMeshRenderer.transform, height));
				this._tempMaterials.Add(this.CreateMaterialForEffect(this.FloorMeshRenderer.material.Unwrap(), this.FloorMeshRenderer.transform, height));
				this.WallInternalMeshRenderer.material = this._tempMaterials[0].Wrap();
				this.WallExternalMeshRenderer.material = this._tempMaterials[1].Wrap();
				this.FloorMeshRenderer.material = this._tempMaterials[2].Wrap();
				this.SetupCornersEffectMaterials(this._internalCorners, height);
				this.SetupCornersEffectMaterials(this._externalCorners, height);
				this.matsApplied = true;
				return;
			}
			this.matsApplied = false;
			this.SetNeedsRebuild();
		}

		private void SetupWallItemBuildEffectMaterials()
		{
			this._wallItemRenderer.ResetShaderProperties();
			this._wallItemRenderer.SetWorldPositionProperty(this._worldPosition);
			// Turns the effect type into one of six keywords. A type equal to Converge gives index
			// 0 and ENABLE_PLOT_EFFECT_1, and any result outside 0..5 is clamped, so the suffix is
			// always 1 to 6. These are the same six keywords that
			// CleanupWallItemBuildEffectMaterials turns off.
			int plotEffectIndex = Mathf.Clamp(this._wallEffectType - FloorAreaWallEffectType.Converge, 0, 5);
			this._wallItemRenderer.SetShaderKeyword("ENABLE_PLOT_EFFECT_" + (plotEffectIndex + 1), true);
			this._wallItemRenderer.SetUseTileTintFloatProperty(1f);
			// The time property comes from ProcessNormalisedTime called with Grow, 0 and 1, not
			// from the stored _wallEffectTime and _wallEffectDuration.
			float shaderFloatValue = this.ProcessNormalisedTime(FloorAreaWallEffectType.Grow, 0f, 1f, EaseType.EaseOutCubic, EaseType.None);
			this._wallItemRenderer.SetTimeProperty(shaderFloatValue);
		}

		/// <summary>
		/// Gives each corner renderer its own effect copies of its materials. The source tile
		/// position is divided by the corners' x and z ScaleValues and rounded to find its entry in
		/// the processed floor sub-tile map, and the char from EvaluateTile is written as the
		/// integer _SubTileIndex. _UseTileTint is 1 only for walls-only scaling. A null corner set
		/// is skipped.
		/// </summary>
		private void SetupCornersEffectMaterials(WallCorners wallCorners, float floorHeight)
		{
			if (wallCorners == null)
			{
				return;
			}
			for (int i = 0; i < wallCorners.Renderers.Count; i++)
			{
				Vector3Int sourceTilePosition = wallCorners.Renderers[i].SourceTilePosition;
				sourceTilePosition.x = Mathf.RoundToInt(sourceTilePosition.x / wallCorners.ScaleValues.x);
				sourceTilePosition.z = Mathf.RoundToInt(sourceTilePosition.z / wallCorners.ScaleValues.z);
				char shaderValue = this._effectMaterialMap.EvaluateTile(this._processedFloorSubTiles, sourceTilePosition);
				// _tempMaterials is shared scratch space: it is cleared for each renderer, and
				// ToArray hands the renderer a new array rather than the list itself.
				this._tempMaterials.Clear();
				for (int j = 0; j < wallCorners.Renderers[i].Materials.Length; j++)
				{
					Material mat = wallCorners.Renderers[i].Materials[j];
					mat = this.CreateMaterialForEffect(mat, wallCorners.Renderers[i].Renderer.transform, floorHeight);
					mat.SetFloat("_UseTileTint", this._wallEffectScalingWallsOnly ? 1f : 0f);
					mat.SetInt("_SubTileIndex", (int)shaderValue);
					this._tempMaterials.Add(mat);
				}
				wallCorners.Renderers[i].Renderer.materials = this._tempMaterials.ToArray();
			}
		}

		/// <summary>
		/// BuildWallCorners also clears matsApplied; once it has, this cleanup does nothing.
		/// </summary>
		private void CleanupBuildEffectMaterials()
		{
			if (this.matsApplied)
			{
				this.CleanupWallItemBuildEffectMaterials();
				this.CleanupCornersBuildEffectMaterials(this._internalCorners);
				this.CleanupCornersBuildEffectMaterials(this._externalCorners);
			}
		}

		/// <summary>
		/// Turns off all six plot-effect keywords, whichever one SetupWallItemBuildEffectMaterials
		/// enabled.
		/// </summary>
		private void CleanupWallItemBuildEffectMaterials()
		{
			this._wallItemRenderer.SetShaderKeyword("ENABLE_PLOT_EFFECT_1", false);
			this._wallItemRenderer.SetShaderKeyword("ENABLE_PLOT_EFFECT_2", false);
			this._wallItemRenderer.SetShaderKeyword("ENABLE_PLOT_EFFECT_3", false);
			this._wallItemRenderer.SetShaderKeyword("ENABLE_PLOT_EFFECT_4", false);
			this._wallItemRenderer.SetShaderKeyword("ENABLE_PLOT_EFFECT_5", false);
			this._wallItemRenderer.SetShaderKeyword("ENABLE_PLOT_EFFECT_6", false);
		}

		/// <summary>
		/// Resets the tint and sub-tile properties on the materials in each renderer's Materials
		/// array, then puts that array back on the renderer in place of the effect copies. The
		/// copies themselves are freed by DestroyEffectMaterials.
		/// </summary>
		private void CleanupCornersBuildEffectMaterials(WallCorners wallCorners)
		{
			if (wallCorners == null)
			{
				return;
			}
			for (int i = 0; i < wallCorners.Renderers.Count; i++)
			{
				this._tempMaterials.Clear();
				for (int j = 0; j < wallCorners.Renderers[i].Materials.Length; j++)
				{
					wallCorners.Renderers[i].Materials[j].SetFloat("_UseTileTint", 0f);
					wallCorners.Renderers[i].Materials[j].SetInt("_SubTileIndex", 0);
				}
				wallCorners.Renderers[i].Renderer.materials = wallCorners.Renderers[i].Materials;
			}
		}

		private Material CreateMaterialForEffect(Material mat, Transform transform, float floorHeight)
		{
			// The copy leaves the source material untouched. HideAndDontSave keeps the copy out of
			// the hierarchy and scene saves, so it is kept in _effectMaterials until
			// DestroyEffectMaterials frees it. Its render queue follows the chunk queue that
			// SetUseConstructionEffect recorded.
			Material material = new Material(mat);
			this._effectMaterials.Add(material);
			material.hideFlags |= HideFlags.HideAndDontSave;
			material.enableInstancing = true;
			material.renderQueue = this._effectMaterialMap.RenderQueue;
			material.SetVector("_CornerPosition", transform.position);
			this.ProcessFeatureFlags(material);
			this.ProcessNormalisedTime(material);
			material.SetFloat("_MinimumFloorHeight", (float)this._minY);
			material.SetFloat("_FloorHeight", floorHeight);
			material.SetTexture("_SubTileTex", CornerFlowMaterialUtil.SubTileTexture);
			material.SetTexture("_NoiseTex", CornerFlowMaterialUtil.NoiseTexture);
			material.SetTexture("_NormalBlendTex", CornerFlowMaterialUtil.NormalBlendTexture);
			material.SetFloat("_UseBlendNormalMap", 0f);
			return material;
		}

		/// <summary>
		/// Destroys every tracked effect copy and empties the list. With an empty list this does
		/// nothing, so Destroy can call it after SetUseConstructionEffect already has.
		/// </summary>
		private void DestroyEffectMaterials()
		{
			foreach (Material effectMaterial in this._effectMaterials)
			{
				UnityEngine.Object.Destroy(effectMaterial);
			}
			this._effectMaterials.Clear();
		}

		/// <summary>
		/// Moves both wall renderers and the wall items to the same local Y, so their heights stay
		/// aligned with each other.
		/// </summary>
		public void SetWallMeshContainerHeightOffset(float offsetY)
		{
			this.WallInternalMeshRenderer.transform.SetLocalPositionY(offsetY);
			this.WallExternalMeshRenderer.transform.SetLocalPositionY(offsetY);
			this._wallItemRenderer.transform.SetLocalPositionY(offsetY);
		}

		/// <summary>
		/// Treats the floor, internal wall and external wall slots the same way. When the incoming
		/// override differs from the current one, the old one is undone: in item view its item
		/// assets are released, otherwise its texture handle is released and the stored material
		/// restored, and the group's fill-bounds override is cleared. A non-null new override then
		/// starts its loads and registers fill bounds. Passing the current override again skips the
		/// release but still requests the loads. Other types are ignored.
		/// </summary>
		public void SetVisualOverride(ECustomisationType customisationType, IFloorAreaVisualOverrideDefinition visualOverride)
		{
			switch (customisationType)
			{
			case ECustomisationType.RoomFloor:
				if (visualOverride != this._floorOverride)
				{
					if (this._floorOverride != null)
					{
						if (this._showAsItem)
						{
							this._floorOverride.ReleaseItemAssets();
						}
						else
						{
							// The handle is released only when this override used a texture and
							// the handle is still valid, so a handle that was never created or is
							// already released is left alone.
							if (this._floorOverride.UseTexture && this._overrideFloorTextureOperationHandle.IsValid())
							{
								this._overrideFloorTextureOperationHandle.Release();
							}
							this.FloorMeshRenderer.material = this._floorOriginalMaterial.Wrap();
						}
					}
					// The fill-bounds override is cleared before the new value is stored; a
					// non-null new value registers it again below.
					FloorAreaVisualGroupFacade.Singleton.SetFillBoundsOverride_BuildingFloor(this, null);
				}
				this._floorOverride = visualOverride;
				if (this._floorOverride != null)
				{
					this.SetVisualOverrideTexture(customisationType, this._floorOverride);
					this.SetVisualOverrideMaterial(customisationType, this._floorOverride);
					FloorAreaVisualGroupFacade.Singleton.SetFillBoundsOverride_BuildingFloor(this, this._floorOverride);
					return;
				}
				break;
			case ECustomisationType.RoomWallInternal:
				if (visualOverride != this._wallInternalOverride)
				{
					if (this._wallInternalOverride != null)
					{
						if (this._showAsItem)
						{
							this._wallInternalOverride.ReleaseItemAssets();
						}
						else
						{
							if (this._wallInternalOverride.UseTexture && this._overrideWallInternalTextureOperationHandle.IsValid())
							{
								this._overrideWallInternalTextureOperationHandle.Release();
							}
							this.WallInternalMeshRenderer.material = this._wallInternalOriginalMaterial.Wrap();
						}
					}
					FloorAreaVisualGroupFacade.Singleton.SetFillBoundsOverride_BuildingWallInternal(this, null);
				}
				this._wallInternalOverride = visualOverride;
				if (this._wallInternalOverride != null)
				{
					this.SetVisualOverrideTexture(customisationType, this._wallInternalOverride);
					this.SetVisualOverrideMaterial(customisationType, this._wallInternalOverride);
					FloorAreaVisualGroupFacade.Singleton.SetFillBoundsOverride_BuildingWallInternal(this, this._wallInternalOverride);
					return;
				}
				break;
			case ECustomisationType.RoomWallExternal:
				if (visualOverride != this._wallExternalOverride)
				{
					if (this._wallExternalOverride != null)
					{
						if (this._showAsItem)
						{
							this._wallExternalOverride.ReleaseItemAssets();
						}
						else
						{
							if (this._wallExternalOverride.UseTexture && this._overrideWallExternalTextureOperationHandle.IsValid())
							{
								this._overrideWallExternalTextureOperationHandle.Release();
							}
							this.WallExternalMeshRenderer.material = this._wallExternalOriginalMaterial.Wrap();
						}
					}
					FloorAreaVisualGroupFacade.Singleton.SetFillBoundsOverride_BuildingWallExternal(this, null);
				}
				this._wallExternalOverride = visualOverride;
				if (this._wallExternalOverride != null)
				{
					this.SetVisualOverrideTexture(customisationType, this._wallExternalOverride);
					this.SetVisualOverrideMaterial(customisationType, this._wallExternalOverride);
					FloorAreaVisualGroupFacade.Singleton.SetFillBoundsOverride_BuildingWallExternal(this, this._wallExternalOverride);
				}
				break;
			default:
				return;
			}
		}

		/// <summary>
		/// A preview load starts only when UseTexture equals _showAsItem: a texture override loads
		/// in item view, and a non-texture override loads outside it. The preview is requested with
		/// argument 0, and the new handle overwrites the field.
		/// </summary>
		private void SetVisualOverrideTexture(ECustomisationType customisationType, IFloorAreaVisualOverrideDefinition visualOverride)
		{
			if (visualOverride.UseTexture == this._showAsItem)
			{
				switch (customisationType)
				{
				case ECustomisationType.RoomFloor:
					this._overrideFloorTextureOperationHandle = visualOverride.GetTexturePreview(0);
					return;
				case ECustomisationType.RoomWallInternal:
					this._overrideWallInternalTextureOperationHandle = visualOverride.GetTexturePreview(0);
					return;
				case ECustomisationType.RoomWallExternal:
					this._overrideWallExternalTextureOperationHandle = visualOverride.GetTexturePreview(0);
					return;
				default:
					return;
				}
			}
		}

		/// <summary>
		/// Uses the same gate as SetVisualOverrideTexture, but on UseMaterial. The new handle goes
		/// through ReplaceMaterialHandle, so the previous one is released only once a valid
		/// replacement exists.
		/// </summary>
		private void SetVisualOverrideMaterial(ECustomisationType customisationType, IFloorAreaVisualOverrideDefinition visualOverride)
		{
			if (visualOverride.UseMaterial == this._showAsItem)
			{
				switch (customisationType)
				{
				case ECustomisationType.RoomFloor:
					this._overrideFloorMaterialOperationHandle = FloorAreaVisualBuilding.ReplaceMaterialHandle(this._overrideFloorMaterialOperationHandle, visualOverride.GetMaterialPreview());
					return;
				case ECustomisationType.RoomWallInternal:
					this._overrideWallInternalMaterialOperationHandle = FloorAreaVisualBuilding.ReplaceMaterialHandle(this._overrideWallInternalMaterialOperationHandle, visualOverride.GetMaterialPreview());
					return;
				case ECustomisationType.RoomWallExternal:
					this._overrideWallExternalMaterialOperationHandle = FloorAreaVisualBuilding.ReplaceMaterialHandle(this._overrideWallExternalMaterialOperationHandle, visualOverride.GetMaterialPreview());
					return;
				default:
					return;
				}
			}
		}

		/// <summary>
		/// Example: previous valid and new invalid returns previous, unreleased; both valid
		/// releases previous and returns new; both invalid returns previous.
		/// </summary>
		private static AsyncOperationHandle<Material> ReplaceMaterialHandle(AsyncOperationHandle<Material> previousHandle, AsyncOperationHandle<Material> newHandle)
		{
			// A reference that is still loaded refuses a second load and gives no valid handle;
			// the handle already held then stays, as the override it loads is still applied.
			if (!newHandle.IsValid())
			{
				return previousHandle;
			}
			if (previousHandle.IsValid())
			{
				previousHandle.Release();
			}
			return newHandle;
		}

		/// <summary>
		/// Completion step for a texture override load. It does nothing when visualOverride is no
		/// longer the pending target, so a load that finishes after the override changed is
		/// dropped. The texture is set to repeat and applied as _BaseMap through a property block,
		/// leaving the renderer's material as it is; the renderer's main texture is remembered only
		/// once. The target is cleared afterwards even when the result is null.
		/// </summary>
		private static void ApplyVisualOverride(IFloorAreaVisualOverrideDefinition visualOverride, AsyncOperationHandle<Texture2D> opHandle, ref IFloorAreaVisualOverrideDefinition targetVisualOverride, MeshRenderer meshRenderer, ref Texture2D originalTexture, bool bUpdateWallItems)
		{
			if (visualOverride != targetVisualOverride)
			{
				return;
			}
			Texture2D result = opHandle.Result;
			if (result != null)
			{
				result.wrapMode = TextureWrapMode.Repeat;
				if (originalTexture == null)
				{
					originalTexture = meshRenderer.material.mainTexture.Unwrap();
				}
				MaterialPropertyBlock tempMaterialPropertyBlock = FloorAreaVisualGroupFacade.Singleton.TempMaterialPropertyBlock;
				// The block is read from the renderer first, so properties already set there
				// survive; it is shared scratch space taken from the group facade.
				meshRenderer.GetPropertyBlock(tempMaterialPropertyBlock);
				tempMaterialPropertyBlock.SetTexture("_BaseMap", result);
				meshRenderer.SetPropertyBlock(tempMaterialPropertyBlock);
				if (bUpdateWallItems)
				{
					WallItemRenderer wallItemRenderer = FloorAreaVisualGroupFacade.Singleton.WallItemRenderer;
					// The scratch block still holds the floor or wall renderer's properties from
					// above, so it is emptied before it is reused.
					tempMaterialPropertyBlock.Clear();
					MaterialPropertyBlock wallItemPropertyBlock = wallItemRenderer.TempMaterialPropertyBlock;
					// A wall-item renderer is updated when its owner has this override's area type
					// and carries this override on the face it shows (internal when InsideFace,
					// otherwise external). Each batch's block is appended first and the icon block
					// second, so the icon replaces any existing _BaseMap while other properties
					// stay. The merged block is copied back into the batch. Without an icon the
					// batch is left as it was.
					foreach (WallItemRenderer.Renderer renderer in wallItemRenderer.Renderers)
					{
						bool insideFace = renderer.RenderableEntityConfig.InsideFace;
						if (renderer.OwnerFloorAreaVisualBuilding.Definition == visualOverride.AreaType && (insideFace ? renderer.OwnerFloorAreaVisualBuilding.VisualOverrideWallInternal : renderer.OwnerFloorAreaVisualBuilding._wallExternalOverride) == visualOverride)
						{
							tempMaterialPropertyBlock.Clear();
							if (visualOverride.Icon != null)
							{
								tempMaterialPropertyBlock.SetTexture("_BaseMap", visualOverride.Icon);
							}
							foreach (WallItemRenderer.Renderer.Batch batch in renderer.Batches)
							{
								wallItemPropertyBlock.Clear();
								wallItemPropertyBlock.AppendBlock(batch.MaterialPropertyBlock);
								wallItemPropertyBlock.AppendBlock(tempMaterialPropertyBlock);
								batch.MaterialPropertyBlock.Copy(wallItemPropertyBlock);
							}
						}
					}
				}
			}
			targetVisualOverride = null;
		}

		/// <summary>
		/// Material counterpart of the texture overload: stale results are dropped, the renderer's
		/// material is remembered once, and the loaded material replaces it. With bUpdateWallItems,
		/// this building's wall items are reset and rebased on the loaded material. The target is
		/// cleared only for a non-null result, so a null result leaves the override pending.
		/// </summary>
		private void ApplyVisualOverride(IFloorAreaVisualOverrideDefinition visualOverride, AsyncOperationHandle<Material> opHandle, ref IFloorAreaVisualOverrideDefinition targetVisualOverride, MeshRenderer meshRenderer, ref Material originalMaterial, bool bUpdateWallItems, bool bIsExternalWall)
		{
			if (visualOverride != targetVisualOverride)
			{
				return;
			}
			Material result = opHandle.Result;
			if (result != null)
			{
				if (originalMaterial == null)
				{
					originalMaterial = meshRenderer.material.Unwrap();
				}
				meshRenderer.material = result.Wrap();
				if (bUpdateWallItems)
				{
					this._wallItemRenderer.ResetShaderProperties();
					this._wallItemRenderer.SetWorldPositionProperty(this._worldPosition);
					this._wallItemRenderer.SetBaseMaterial(result);
				}
				targetVisualOverride = null;
			}
		}

		/// <summary>
		/// The container is created under the base _floorPendingDestructionContainer. SetParent
		/// with false keeps its local origin, so it sits at the parent's position.
		/// </summary>
		private void CreatePendingDestructionObjects()
		{
			this._wallsInternalPendingDestructionContainer = new GameObject("WallContainer_PendingDestruction");
			this._wallsInternalPendingDestructionContainer.transform.SetParent(this._floorPendingDestructionContainer.transform, false);
			this._internalWallMeshPendingDestruction = new WallMeshRenderer(this._wallsInternalPendingDestructionContainer, "Mesh_PendingDestruction");
		}

		/// <summary>
		/// Both references are dropped after the container is destroyed, so RebuildWalls recreates
		/// them the next time the walls are below full height.
		/// </summary>
		private void DestroyPendingDestructionObjects()
		{
			this._wallsInternalPendingDestructionContainer.DestroyGameObject<GameObject>();
			this._wallsInternalPendingDestructionContainer = null;
			this._internalWallMeshPendingDestruction = null;
		}

		/// <summary>
		/// Reassigns the floor and wall materials from the shared building container. Palette areas
		/// take the internal wall material from their DefinitionID. Style areas take the external
		/// one from theirs and also set up closure signs and personal access. Other areas use the
		/// chunk's cached variants. The renovation colours are applied between the floor and wall
		/// assignments.
		/// </summary>
		private void UpdateMaterials()
		{
			this.FloorMeshRenderer.material = ClientMaterialContainerBuilding.Singleton.Floor(ChunkMaterialCache.Get(this._chunkData.Major).floorVariant).Wrap();
			this.SetRenovationModeMaterialColours(this._renovationMode);
			AreaPaletteDataEntry areaPaletteDataEntry = this._areaDataEntry as AreaPaletteDataEntry;
			AreaStyleDataEntry areaStyleDataEntry = this._areaDataEntry as AreaStyleDataEntry;
			if (areaPaletteDataEntry != null)
			{
				this.WallInternalMeshRenderer.material = this.SetMeshMaterial(areaPaletteDataEntry.DefinitionID);
			}
			else
			{
				this.WallInternalMeshRenderer.material = ClientMaterialContainerBuilding.Singleton.WallInternal(ChunkMaterialCache.Get(this._chunkData.Major).wallInternalVariant).Wrap();
			}
			if (areaStyleDataEntry != null)
			{
				this.WallExternalMeshRenderer.material = this.SetMeshMaterial(areaStyleDataEntry.DefinitionID);
				this.InitialiseClosureSigns();
				this.InitialisePersonalAccess();
				return;
			}
			this.WallExternalMeshRenderer.material = ClientMaterialContainerBuilding.Singleton.WallExternal(ChunkMaterialCache.Get(this._chunkData.Major).wallExternalVariant).Wrap();
		}

		/// <summary>
		/// Marks the colours as cached, then writes _BaseColor through a property block read from
		/// each renderer, so other per-renderer properties are kept. In renovation mode the floor
		/// and internal wall become black and the external wall a fixed colour. Otherwise the floor
		/// and internal wall get their normal tints from UpdateRenovationModeMaterialColours and
		/// the external wall returns to white.
		/// </summary>
		private void SetRenovationModeMaterialColours(bool bRenovationMode)
		{
			this._buildingMaterialColorsCached = true;
			MaterialPropertyBlock materialPropertyBlock = new MaterialPropertyBlock();
			if (bRenovationMode)
			{
				this.FloorMeshRenderer.GetPropertyBlock(materialPropertyBlock);
				materialPropertyBlock.SetColor("_BaseColor", Color.black);
				this.FloorMeshRenderer.SetPropertyBlock(materialPropertyBlock);
				this.WallInternalMeshRenderer.GetPropertyBlock(materialPropertyBlock);
				materialPropertyBlock.SetColor("_BaseColor", Color.black);
				this.WallInternalMeshRenderer.SetPropertyBlock(materialPropertyBlock);
				this.WallExternalMeshRenderer.GetPropertyBlock(materialPropertyBlock);
				materialPropertyBlock.SetColor("_BaseColor", new Color(1f, 0.10980392f, 0f));
				this.WallExternalMeshRenderer.SetPropertyBlock(materialPropertyBlock);
				return;
			}
			this.UpdateRenovationModeMaterialColours();
			this.WallExternalMeshRenderer.GetPropertyBlock(materialPropertyBlock);
			materialPropertyBlock.SetColor("_BaseColor", Color.white);
			this.WallExternalMeshRenderer.SetPropertyBlock(materialPropertyBlock);
		}

		/// <summary>
		/// Reapplies the colours when they were never cached, or when the global shader int
		/// g_iRenov differs from the renovation flag converted with ToInt.
		/// </summary>
		private void CheckUpdateRenovationModeMaterialColours()
		{
			if (!this._buildingMaterialColorsCached || Shader.GetGlobalInt("g_iRenov") != this._renovationMode.ToInt())
			{
				this.SetRenovationModeMaterialColours(this._renovationMode);
			}
		}

		/// <summary>
		/// Resets the floor to white and the internal wall to a fixed tint; the external wall is
		/// left to the caller.
		/// </summary>
		private void UpdateRenovationModeMaterialColours()
		{
			MaterialPropertyBlock materialPropertyBlock = new MaterialPropertyBlock();
			this.FloorMeshRenderer.GetPropertyBlock(materialPropertyBlock);
			materialPropertyBlock.SetColor("_BaseColor", Color.white);
			this.FloorMeshRenderer.SetPropertyBlock(materialPropertyBlock);
			this.WallInternalMeshRenderer.GetPropertyBlock(materialPropertyBlock);
			materialPropertyBlock.SetColor("_BaseColor", new Color(0.6509804f, 0.99999994f, 0.78039217f));
			this.WallInternalMeshRenderer.SetPropertyBlock(materialPropertyBlock);
		}

		/// <summary>
		/// Scaling applies only under construction. With construction in progress,
		/// SetConstructionWallScale keeps the requested value instead of forcing 1.
		/// </summary>
		private bool ShouldUseConstructionWallScaling()
		{
			return this._underConstruction;
		}

		private void SetConstructionWallScaleTarget(float wallScaleTarget)
		{
			this._constructionWallScaleTarget = wallScaleTarget;
		}

		/// <summary>
		/// Stores the scale and applies it to the Y scale of both wall renderers and the wall
		/// items. Without bForce the value becomes 1 outside construction:
		/// SetConstructionWallScale(0.3f) gives 1 when the area is not under construction, while
		/// SetConstructionWallScale(0.3f, true) keeps 0.3.
		/// </summary>
		private void SetConstructionWallScale(float wallScale, bool bForce = false)
		{
			this._constructionWallScale = wallScale;
			if (!bForce && !this.ShouldUseConstructionWallScaling())
			{
				this._constructionWallScale = 1f;
			}
			this.WallInternalMeshRenderer.SetScaleY(this._constructionWallScale);
			this.WallExternalMeshRenderer.SetScaleY(this._constructionWallScale);
			this._wallItemRenderer.SetScaleY(this._constructionWallScale);
		}

		/// <summary>
		/// Moves the scale to its target in one step, without easing. Outside construction it
		/// resets to 1; Mathf.Approximately skips reapplying a target the walls already have.
		/// </summary>
		private void UpdateConstructionWallScale()
		{
			if (!this.ShouldUseConstructionWallScaling())
			{
				this.SetConstructionWallScale(1f, false);
				return;
			}
			if (Mathf.Approximately(this._constructionWallScale, this._constructionWallScaleTarget))
			{
				return;
			}
			this.SetConstructionWallScale(this._constructionWallScaleTarget, false);
		}

		/// <summary>
		/// The floor is built by the base pass from the FX items and processed sub-tiles held here.
		/// </summary>
		private void RebuildFloor()
		{
			base.RebuildFloorMeshRendererPass(this._floorTileFXItems, this._processedFloorSubTiles);
		}

		/// <summary>
		/// Picks a wall build from three states. At full height with no effect materials, the
		/// internal walls use Build, or BuildForRenovation in renovation mode, and the external
		/// walls use Build. Below full height (under construction with scale under 1), the same
		/// internal choice is made and the pending-destruction and external meshes are rebuilt too,
		/// whether or not effect materials are applied. At full height with effect materials
		/// applied, no wall mesh is rebuilt.
		/// </summary>
		protected void RebuildWalls()
		{
			bool wallsBelowFullHeight = this._underConstruction && this._constructionWallScale < 1f;
			AreaDataEntry areaDataEntry = this._areaDataEntry;
			ChunkDataEntry chunkDataEntry = this._chunkData;
			Vector3Int vector3Int = new Vector3Int(0, 0, 0);
			if (!wallsBelowFullHeight && !this._renovationMode && !this.matsApplied)
			{
				// Each sync gets a fresh 24-byte attribute array and zero positions. The mesh
				// fetched before the sync is passed to Build together with the content read after
				// it.
				TileAttributeArray insideAttributes = new TileAttributeArray(new byte[24], 24);
				Mesh wallMeshContent = this.WallMeshCache.WallMeshContent_Inside;
				this.WallMeshCache.SyncWallMeshCachedContent_Inside(areaDataEntry, chunkDataEntry, vector3Int, insideAttributes, new Vector3Int(0, 0, 0));
				this.WallMeshCache.SyncWallMeshMaxExtent_Inside();
				this._internalWallMesh.Build(this.WallMeshCache.WallMeshContent_Inside, wallMeshContent, this._internalWallTiles, new Vector3(0f, 0f, 0f));
			}
			if (!wallsBelowFullHeight && this._renovationMode && !this.matsApplied)
			{
				TileAttributeArray insideAttributes = new TileAttributeArray(new byte[24], 24);
				Mesh wallMeshContent = this.WallMeshCache.WallMeshContent_Inside;
				this.WallMeshCache.SyncWallMeshCachedContent_Inside(areaDataEntry, chunkDataEntry, vector3Int, insideAttributes, new Vector3Int(0, 0, 0));
				this.WallMeshCache.SyncWallMeshMaxExtent_Inside();
				this._internalWallMesh.BuildForRenovation(areaDataEntry, chunkDataEntry, this.WallMeshCache.WallMeshContent_Inside, wallMeshContent, this._internalWallTiles, new Vector3(0f, 0f, 0f));
			}
			if (!wallsBelowFullHeight && !this.matsApplied)
			{
				TileAttributeArray externalAttributes = new TileAttributeArray(new byte[24], 24);
				Mesh wallMeshContent_Outside = this.WallMeshCache.WallMeshContent_Outside;
				this.WallMeshCache.SyncWallMeshCachedContent_Outside(areaDataEntry, chunkDataEntry, vector3Int, externalAttributes, new Vector3Int(0, 0, 0));
				this.WallMeshCache.SyncWallMeshMaxExtent_Outside();
				this._externalWallMesh.Build(this.WallMeshCache.WallMeshContent_Outside, wallMeshContent_Outside, this._externalWallTiles, new Vector3(0f, 0f, 0f));
			}
			if (wallsBelowFullHeight)
			{
				// The pending-destruction objects are created on the first call through this
				// path and reused afterwards.
				if (this._wallsInternalPendingDestructionContainer == null)
				{
					this.CreatePendingDestructionObjects();
				}
				if (this._renovationMode)
				{
					TileAttributeArray insideAttributes = new TileAttributeArray(new byte[24], 24);
					Mesh wallMeshContent_Inside = this.WallMeshCache.WallMeshContent_Inside;
					this.WallMeshCache.SyncWallMeshCachedContent_Inside(areaDataEntry, chunkDataEntry, vector3Int, insideAttributes, new Vector3Int(0, 0, 0));
					this.WallMeshCache.SyncWallMeshMaxExtent_Inside();
					this._internalWallMesh.BuildForRenovation(areaDataEntry, chunkDataEntry, this.WallMeshCache.WallMeshContent_Inside, wallMeshContent_Inside, this._internalWallTiles, new Vector3(0f, 0f, 0f));
				}
				else
				{
					TileAttributeArray insideAttributes = new TileAttributeArray(new byte[24], 24);
					Mesh wallMeshContent_Inside = this.WallMeshCache.WallMeshContent_Inside;
					this.WallMeshCache.SyncWallMeshCachedContent_Inside(areaDataEntry, chunkDataEntry, vector3Int, insideAttributes, new Vector3Int(0, 0, 0));
					this.WallMeshCache.SyncWallMeshMaxExtent_Inside();
					this._internalWallMesh.Build(this.WallMeshCache.WallMeshContent_Inside, wallMeshContent_Inside, this._internalWallTiles, new Vector3(0f, 0f, 0f));
				}
				TileAttributeArray attributesPendingDestruction = new TileAttributeArray(new byte[24], 24);
				Mesh wallMeshContent_Inside_PD = this.WallMeshCache.WallMeshContent_Inside_PD;
				this.WallMeshCache.SyncWallMeshCachedContent_PendingDestruction(areaDataEntry, chunkDataEntry, vector3Int, attributesPendingDestruction, new Vector3Int(0, 0, 0));
				this.WallMeshCache.SyncWallMeshMaxExtent_PendingDestruction();
				this._internalWallMeshPendingDestruction.Build(this.WallMeshCache.WallMeshContent_Inside_PD, wallMeshContent_Inside_PD, this._internalWallTilesPendingDestruction, new Vector3(0f, 0f, 0f));
				TileAttributeArray externalAttributes = new TileAttributeArray(new byte[24], 24);
				Mesh wallMeshContent_Outside = this.WallMeshCache.WallMeshContent_Outside;
				this.WallMeshCache.SyncWallMeshCachedContent_Outside(areaDataEntry, chunkDataEntry, vector3Int, externalAttributes, new Vector3Int(0, 0, 0));
				this.WallMeshCache.SyncWallMeshMaxExtent_Outside();
				this._externalWallMesh.Build(this.WallMeshCache.WallMeshContent_Outside, wallMeshContent_Outside, this._externalWallTiles, new Vector3(0f, 0f, 0f));
			}
		}

		/// <summary>
		/// The wall-item build is skipped while the base reports missing dependencies.
		/// </summary>
		public void ReBuildWallItems()
		{
			if (base.IsMissingDependencies())
			{
				return;
			}
			this.BuildWallItems();
		}

		/// <summary>
		/// Corners scale with the walls only when the area is under construction and not in
		/// renovation mode.
		/// </summary>
		private void RebuildCorners()
		{
			this.BuildWallCorners(this._internalCorners, this._underConstruction && !this._renovationMode, this._internalCornerTilesAttributes);
			this.BuildWallCorners(this._externalCorners, this._underConstruction && !this._renovationMode, this._externalCornerTilesAttributes);
		}

		/// <summary>
		/// Resets the scale fields for a fresh build: a scaling wall starts at 0 with a target of
		/// 1, and any other wall sits at 1. Because the fields are set directly, the renderers' Y
		/// scale does not change until SetConstructionWallScale runs. Only the internal and
		/// external meshes are rebuilt here; any other renderer gets just the scale reset.
		/// </summary>
		private void BuildWallMesh(WallMeshRenderer wallMeshRenderer, bool bIsScalingWall, TileAttributeArray attributes, [Optional] Vector3 buildEffectOffset)
		{
			if (bIsScalingWall)
			{
				this._constructionWallScale = 0f;
				this._constructionWallScaleTarget = 1f;
			}
			else
			{
				this._constructionWallScale = 1f;
				this._constructionWallScaleTarget = 1f;
			}
			if (wallMeshRenderer == this._internalWallMesh)
			{
				this.BuildInternalWallMesh();
			}
			if (wallMeshRenderer == this._externalWallMesh)
			{
				this.BuildExternalWallMesh();
			}
		}

		/// <summary>
		/// Runs the same sync-and-build sequence as the full-height internal branch of
		/// RebuildWalls, without the state checks.
		/// </summary>
		private void BuildInternalWallMesh()
		{
			AreaDataEntry areaDataEntry = this._areaDataEntry;
			ChunkDataEntry chunkDataEntry = this._chunkData;
			TileAttributeArray insideAttributes = new TileAttributeArray(new byte[24], 24);
			Mesh wallMeshContent_Inside = this.WallMeshCache.WallMeshContent_Inside;
			Vector3Int pendingSpacePosition = new Vector3Int(0, 0, 0);
			this.WallMeshCache.SyncWallMeshCachedContent_Inside(areaDataEntry, chunkDataEntry, pendingSpacePosition, insideAttributes, new Vector3Int(0, 0, 0));
			this.WallMeshCache.SyncWallMeshMaxExtent_Inside();
			this._internalWallMesh.Build(this.WallMeshCache.WallMeshContent_Inside, wallMeshContent_Inside, this._internalWallTiles, new Vector3(0f, 0f, 0f));
		}

		/// <summary>
		/// Runs the same sync-and-build sequence as the full-height external branch of
		/// RebuildWalls, without the state checks.
		/// </summary>
		private void BuildExternalWallMesh()
		{
			AreaDataEntry areaDataEntry = this._areaDataEntry;
			ChunkDataEntry chunkDataEntry = this._chunkData;
			TileAttributeArray externalAttributes = new TileAttributeArray(new byte[24], 24);
			Mesh wallMeshContent_Outside = this.WallMeshCache.WallMeshContent_Outside;
			Vector3Int pendingSpacePosition = new Vector3Int(0, 0, 0);
			this.WallMeshCache.SyncWallMeshCachedContent_Outside(areaDataEntry, chunkDataEntry, pendingSpacePosition, externalAttributes, new Vector3Int(0, 0, 0));
			this.WallMeshCache.SyncWallMeshMaxExtent_Outside();
			this._externalWallMesh.Build(this.WallMeshCache.WallMeshContent_Outside, wallMeshContent_Outside, this._externalWallTiles, new Vector3(0f, 0f, 0f));
		}

		private void ResetWallMesh(WallMeshRenderer wallMeshRenderer)
		{
			wallMeshRenderer.Reset();
		}

		/// <summary>
		/// Clears matsApplied, refreshes the corner tile count and picks a build by material type.
		/// Internal corners use the palette entry's DefinitionID in a palette area, and external
		/// corners use the style entry's DefinitionID in a style area. Otherwise a default build
		/// with ID 0 follows. usePalette says whether the area is a palette area. A null corner set
		/// is skipped.
		/// </summary>
		private void BuildWallCorners(WallCorners wallCorners, bool bIsScalingWallCorner, TileAttributeArray attributes)
		{
			if (wallCorners == null)
			{
				return;
			}
			this.matsApplied = false;
			wallCorners.UpdateCornerTileCount();
			bool usePalette = false;
			if (this._areaDataEntry is AreaPaletteDataEntry)
			{
				usePalette = true;
			}
			WorldGridRead grid = this._chunkData.Owner.Grid;
			AreaPaletteDataEntry areaPaletteDataEntry = this._areaDataEntry as AreaPaletteDataEntry;
			AreaStyleDataEntry areaStyleDataEntry = this._areaDataEntry as AreaStyleDataEntry;
			if (wallCorners.GetMaterialType() == ECornerMaterialType.WallInternal)
			{
				if (areaPaletteDataEntry != null)
				{
					wallCorners.BuildCorners(false, false, areaPaletteDataEntry.DefinitionID, false, bIsScalingWallCorner, usePalette, grid, attributes, true);
					return;
				}
				// Mathf.Min(1, CornerTileCount) limits this to the first corner tile at most: a
				// count of 0 skips the loop, and a count of 3 runs it once. If that tile's model,
				// read at attribute index 12, is convex or concave, the material from GetMaterial
				// is tinted red.
				for (int i = 0; i < Mathf.Min(1, wallCorners.CornerTileCount); i++)
				{
					ECornerModelType cornerModelType = (ECornerModelType)attributes.GetTileModel(i + 12);
					if (cornerModelType == ECornerModelType.Convex || cornerModelType == ECornerModelType.Concave)
					{
						wallCorners.GetMaterial().color = Color.red;
					}
				}
				wallCorners.BuildCorners(true, false, 0, false, bIsScalingWallCorner, usePalette, grid, attributes, true);
				return;
			}
			else if (wallCorners.GetMaterialType() == ECornerMaterialType.WallExternal)
			{
				if (areaStyleDataEntry != null)
				{
					wallCorners.BuildCorners(true, true, areaStyleDataEntry.DefinitionID, false, bIsScalingWallCorner, usePalette, grid, attributes, true);
					return;
				}
				for (int j = 0; j < Mathf.Min(1, wallCorners.CornerTileCount); j++)
				{
					ECornerModelType cornerModelType = (ECornerModelType)attributes.GetTileModel(j + 12);
					if (cornerModelType == ECornerModelType.Convex || cornerModelType == ECornerModelType.Concave)
					{
						wallCorners.GetMaterial().color = Color.red;
					}
				}
				wallCorners.BuildCorners(false, true, 0, false, bIsScalingWallCorner, usePalette, grid, attributes, true);
			}
		}

		/// <summary>
		/// Shader properties are reset and the world position is set before Build, the same
		/// preparation SetupWallItemBuildEffectMaterials does.
		/// </summary>
		private void BuildWallItems()
		{
			this._wallItemRenderer.ResetShaderProperties();
			this._wallItemRenderer.SetWorldPositionProperty(this._worldPosition);
			this._wallItemRenderer.Build(this, this._areaDataEntry, this._chunkData);
		}

		/// <summary>
		/// Computes the construction-effect wall scale from an eased t returned by
		/// ProcessNormalisedTime. As t goes from 0 to 1, walls-only scaling grows from 0 to the
		/// scalable proportion; otherwise the walls go from 1 minus the proportion up to 1. With
		/// proportion 0.3 and t 0.5 this gives 0.15 and 0.85. bForce applies the value even outside
		/// construction.
		/// </summary>
		private void UpdateConstructionEffectWallScale()
		{
			float time = this._wallEffectTime;
			float duration = this._wallEffectDuration;
			float t = this.ProcessNormalisedTime(time, duration, EaseType.EaseOutCubic, EaseType.EaseOutQuad);
			float wallScale;
			if (this._wallEffectScalingWallsOnly)
			{
				wallScale = this._wallEffectScalableProportion * t;
			}
			else
			{
				wallScale = Mathf.Lerp(1f - this._wallEffectScalableProportion, 1f, t);
			}
			this.SetConstructionWallScale(wallScale, true);
		}

		/// <summary>
		/// Setting elapsedT to -1 on every tile makes the next ProcessConstructionFloorTileEffect
		/// look up its effect positions again. Enabling also zeroes pendingT; disabling leaves
		/// pendingT unchanged.
		/// </summary>
		public void EnableConstructionFloorTileEffect(bool bEnabled)
		{
			foreach (FloorTileFXItem floorTileFXItem in this._floorTileFXItems)
			{
				floorTileFXItem.elapsedT = -1f;
				if (bEnabled)
				{
					floorTileFXItem.pendingT = 0f;
				}
			}
		}

		/// <summary>
		/// Spreads tile start times evenly over the duration. With duration 2 and 4 tiles the
		/// interval is 0.5, so at time 1.2 the tiles have elapsed 1.2, 0.7, 0.2 and 0 (clamped).
		/// Positions are looked up only while elapsedT is negative; after this loop that is true
		/// again only after EnableConstructionFloorTileEffect. With no tiles the interval is
		/// infinite, but the loop does not run.
		/// </summary>
		public void ProcessConstructionFloorTileEffect(float time, float duration)
		{
			float tileStartInterval = duration / (float)this._floorTileFXItems.Count;
			Vector3Int chunkPos = this._chunkData.ChunkPos;
			Vector3Int worldPosition = this._worldPosition;
			for (int i = 0; i < this._floorTileFXItems.Count; i++)
			{
				FloorTileFXItem floorTileFXItem = this._floorTileFXItems[i];
				if (floorTileFXItem.elapsedT < 0f)
				{
					Vector3Int majorTileSpacePosition = this._chunkData.GetMajorTileSpacePosition(chunkPos, worldPosition, floorTileFXItem.index);
					floorTileFXItem.positionParticleEffect = this._areaDataEntry.GetTilePositionForParticleEffect(majorTileSpacePosition.x, majorTileSpacePosition.y, majorTileSpacePosition.z, chunkPos);
					floorTileFXItem.positionShockwaveEffect = this._areaDataEntry.GetTilePositionForShockwaveEffect(majorTileSpacePosition.x, majorTileSpacePosition.y, majorTileSpacePosition.z, chunkPos);
				}
				floorTileFXItem.elapsedT = Mathf.Clamp(time - tileStartInterval * (float)i, 0f, duration);
			}
		}

		public override WallItemRenderer GetWallItemRenderer()
		{
			return this._wallItemRenderer;
		}

		/// <summary>
		/// wallType is ignored; every piece gets the same container prefab, as in
		/// GetExternalWallPrefab.
		/// </summary>
		public override AssetReferenceT<GameObject> GetInternalWallPrefab(WallPiece wallType)
		{
			return ClientPrefabContainerBuilding.Singleton.Wall_InternalPrefab;
		}

		public override AssetReferenceT<GameObject> GetExternalWallPrefab(WallPiece wallType)
		{
			return ClientPrefabContainerBuilding.Singleton.Wall_ExternalPrefab;
		}

		public override Material GetInternalWallMaterial()
		{
			return ClientMaterialContainerBuilding.Singleton.WallInternal(ChunkMaterialCache.Get(this._chunkData.Major).wallInternalVariant).Wrap();
		}

		public override Mesh GetExternalWallMesh()
		{
			return null;
		}

		/// <summary>
		/// Holds the render queue and sub-tile map that SetUseConstructionEffect records for the
		/// effect copies and the corner tile lookups.
		/// </summary>
		private MaterialMap _effectMaterialMap;

		private GameObject _wallsInternalContainer;

		private GameObject _wallsExternalContainer;

		private GameObject _wallsInternalPendingDestructionContainer;

		private readonly WallMeshRenderer _internalWallMesh = new WallMeshRenderer();

		private readonly WallMeshRenderer _externalWallMesh = new WallMeshRenderer();

		/// <summary>
		/// Created on demand by CreatePendingDestructionObjects and set to null by
		/// DestroyPendingDestructionObjects.
		/// </summary>
		private WallMeshRenderer _internalWallMeshPendingDestruction;

		private readonly WallCorners _internalCorners = new WallCorners(ECornerMaterialType.WallInternal);

		private readonly WallCorners _externalCorners = new WallCorners(ECornerMaterialType.WallExternal);

		private readonly WallItemRenderer _wallItemRenderer = new WallItemRenderer();

		private bool _underConstruction;

		private bool _renovationMode;

		/// <summary>
		/// Set by SetRenovationModeMaterialColours; while it is false,
		/// CheckUpdateRenovationModeMaterialColours reapplies the colours.
		/// </summary>
		private bool _buildingMaterialColorsCached;

		private GameObject _renovationFloorGameObject;

		private MeshFilter _renovationFloorMeshFilter;

		private float _constructionWallScale;

		/// <summary>
		/// Target set from build progress; UpdateConstructionWallScale, or SetConstructionProgress
		/// with bSyncTarget, applies it.
		/// </summary>
		private float _constructionWallScaleTarget;

		private bool _useWallConstructionEffect;

		private bool _useWallPlotBuildEffect;

		private FloorAreaWallEffectType _wallEffectType;

		private bool _wallEffectScalingWallsOnly;

		private float _wallEffectTime;

		private float _wallEffectDuration;

		/// <summary>
		/// Fraction of the wall height driven by the construction effect, read by
		/// UpdateConstructionEffectWallScale.
		/// </summary>
		private float _wallEffectScalableProportion;

		private bool _containsPendingDestructionTiles;

		private ValueTuple<Material, Material> _cachedMaterialFloor;

		private ValueTuple<Material, Material> _cachedMaterialWallInterior;

		private ValueTuple<Material, Material> _cachedMaterialWallExterior;

		/// <summary>
		/// Current override for each slot; SetVisualOverride compares against it to decide whether
		/// to undo the previous one.
		/// </summary>
		private IFloorAreaVisualOverrideDefinition _floorOverride;

		private IFloorAreaVisualOverrideDefinition _wallInternalOverride;

		private IFloorAreaVisualOverrideDefinition _wallExternalOverride;

		private Texture2D _floorOriginalTexture;

		private Texture2D _wallInternalOriginalTexture;

		private Texture2D _wallExternalOriginalTexture;

		private Material _floorOriginalMaterial;

		private Material _wallInternalOriginalMaterial;

		private Material _wallExternalOriginalMaterial;

		private Material _wallInternalOverrideMaterial;

		private FloorAreaVisualScaffolding _floorAreaVisualScaffolding;

		private List<FloorTileFXItem> _floorTileFXItems = new List<FloorTileFXItem>();

		/// <summary>
		/// Starts as an empty 0 by 0 array; it serves as the sub-tile map for the floor pass and
		/// the effect material map.
		/// </summary>
		private char[,] _processedFloorSubTiles = new char[0, 0];

		/// <summary>
		/// Load handles kept so they can be released or replaced; material handles are swapped
		/// through ReplaceMaterialHandle.
		/// </summary>
		private AsyncOperationHandle<Material> _overrideFloorMaterialOperationHandle;

		private AsyncOperationHandle<Material> _overrideWallInternalMaterialOperationHandle;

		private AsyncOperationHandle<Material> _overrideWallExternalMaterialOperationHandle;

		private AsyncOperationHandle<Texture2D> _overrideFloorTextureOperationHandle;

		private AsyncOperationHandle<Texture2D> _overrideWallInternalTextureOperationHandle;

		private AsyncOperationHandle<Texture2D> _overrideWallExternalTextureOperationHandle;

		/// <summary>
		/// Scratch list shared by SetupBuildEffectMaterials and the corner setup and cleanup; its
		/// contents are valid only until the next Clear.
		/// </summary>
		private List<Material> _tempMaterials = new List<Material>();

		/// <summary>
		/// Owns every copy made by CreateMaterialForEffect until DestroyEffectMaterials frees them.
		/// </summary>
		private List<Material> _effectMaterials = new List<Material>();

		/// <summary>
		/// True while effect copies are on the renderers; read by RebuildWalls and
		/// CleanupBuildEffectMaterials. It is cleared by BuildWallCorners and by
		/// SetupBuildEffectMaterials when no effect is set.
		/// </summary>
		private bool matsApplied;
	}
}
