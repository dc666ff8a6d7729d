/*
 * Keeps a per-tile lighting texel map in step with the campus floor areas and publishes it as a
 * global shader texture. Most room and build events call RefreshFromCampusState, which clears the
 * data, splats every floor area and pushes the texture. Moves and destruction touch only the
 * affected area. SplatFloorArea and RemoveFloorArea call each other across connected floor areas,
 * so clearing or writing one area re-splats the neighbours it affects. All writes go through the
 * shared _worldTextureMap, and the event listeners are removed in Destroy.
 */
using System;
using JALTETOR.BuildEvents.Build;
using JALTETOR.BuildEvents.Build.FloorArea;
using JALTETOR.BuildEvents.Build.Room;
using BELLENO.Core;
using UnityEngine;
using UnityEngine.Profiling;
using BELLENO.Core.Utils;

namespace JALTETOR
{
	public partial class LightingMap : MustCallDestroy
	{
		/// <summary>
		/// Gives -1 when no world texture map is set, so callers can treat the map as unusable.
		/// </summary>
		private int ShaderParameterID
		{
			get
			{
				if (this._worldTextureMap != null)
				{
					return this._worldTextureMap.WorldPositionTexture.ShaderParameterID;
				}
				return -1;
			}
		}

		private int TexelDataShaderParameterID { get; } = Shader.PropertyToID("_LightingTexelData");

		/// <summary>
		/// Each removal builds a new delegate; C# delegates to the same method on the same target
		/// compare equal, so these match the ones added.
		/// </summary>
		public override void Destroy()
		{
			this._gameEvents.RemoveListener<Open>(new Action<Open>(this.OnRoomOpened));
			this._gameEvents.RemoveListener<Close>(new Action<Close>(this.OnRoomClosed));
			this._gameEvents.RemoveListener<JALTETOR.BuildEvents.Build.Room.Removed>(new Action<JALTETOR.BuildEvents.Build.Room.Removed>(this.OnRoomRemoved));
			this._gameEvents.RemoveListener<ChildAreaAdded>(new Action<ChildAreaAdded>(this.OnChildAreaAdded));
			this._gameEvents.RemoveListener<ChildAreaRemoved>(new Action<ChildAreaRemoved>(this.OnChildAreaRemoved));
			this._gameEvents.RemoveListener<BuildEvents.Build.FloorArea.Moved>(new Action<BuildEvents.Build.FloorArea.Moved>(this.OnFloorAreaMoved));
			this._gameEvents.RemoveListener<BeingMoved>(new Action<BeingMoved>(this.OnFloorAreaBeingMoved));
			this._gameEvents.RemoveListener<MoveCancelled>(new Action<MoveCancelled>(this.OnMoveCancelled));
			this._gameEvents.RemoveListener<CompleteBuild>(new Action<CompleteBuild>(this.OnCompleteBuild));
			this._gameEvents.RemoveListener<CancelBuild>(new Action<CancelBuild>(this.OnCancelBuild));
			this._gameEvents.RemoveListener<BuildEvents.Build.FloorArea.Destroyed>(new Action<BuildEvents.Build.FloorArea.Destroyed>(this.OnFloorAreaDestroyed));
			this._gameEvents.RemoveListener<JALTETOR.BuildEvents.Build.Room.RebuildVisual>(new Action<JALTETOR.BuildEvents.Build.Room.RebuildVisual>(this.OnRebuildVisual));
			this._gameEvents.RemoveListener<LightingChanged>(new Action<LightingChanged>(this.OnLightingChanged));
			base.Destroy();
		}

		private void OnRebuildVisual(JALTETOR.BuildEvents.Build.Room.RebuildVisual e)
		{
			// Only floor areas in the rebuilt room whose visuals are settled are re-splatted;
			// areas with pending visuals are left as they are.
			foreach (FloorAreaInstance floorAreaInstance in this._campusState.FloorAreas)
			{
				if (!floorAreaInstance.HasPendingVisuals && floorAreaInstance.Room == e.FloorArea.Room)
				{
					this.SplatFloorArea(floorAreaInstance, -1);
				}
			}
		}

		private void OnLightingChanged(LightingChanged e)
		{
			this.RefreshFromCampusState();
		}

		private void OnRoomRemoved(JALTETOR.BuildEvents.Build.Room.Removed e)
		{
			this.RefreshFromCampusState();
		}

		private void OnRoomOpened(Open e)
		{
			this.RefreshFromCampusState();
		}

		private void OnRoomClosed(Close e)
		{
			this.RefreshFromCampusState();
		}

		private void OnBlueprintDragAreaChanged(BlueprintDragAreaChanged e)
		{
			this.RefreshFromCampusState();
		}

		private void OnChildAreaAdded(ChildAreaAdded e)
		{
			this.RefreshFromCampusState();
		}

		private void OnChildAreaRemoved(ChildAreaRemoved e)
		{
			this.RefreshFromCampusState();
		}

		private void OnFloorAreaMoved(BuildEvents.Build.FloorArea.Moved e)
		{
			this.OnFloorAreaMovedGeneral(e.OldParentFloorArea, e.NewParentFloorArea);
		}

		private void OnFloorAreaBeingMoved(BeingMoved e)
		{
			this.OnFloorAreaMovedGeneral(e.OldParentFloorArea, e.NewParentFloorArea);
		}

		private void OnFloorAreaMovedGeneral(FloorAreaInstance floorAreaOld, FloorAreaInstance floorAreaNew)
		{
			// An area moved out of any room has its tiles cleared rather than written.
			if (floorAreaOld.Room != floorAreaNew.Room && floorAreaNew.Room == null)
			{
				this.RemoveFloorArea(floorAreaNew, -1);
				return;
			}
			// A re-splat happens only when Item2 changed. The old Item2's environment ID is passed
			// along, or -1 when there was none.
			if (floorAreaOld.Item2 != floorAreaNew.Item2)
			{
				this.SplatFloorArea(floorAreaNew, (floorAreaOld.Item2 != null) ? floorAreaOld.Item2.EnvironmentID : -1);
			}
		}

		private void OnMoveCancelled(MoveCancelled e)
		{
			this.RefreshFromCampusState();
		}

		private void OnCompleteBuild(CompleteBuild e)
		{
			this.RefreshFromCampusState();
		}

		private void OnCancelBuild(CancelBuild e)
		{
			this.RefreshFromCampusState();
		}

		private void OnFloorAreaDestroyed(BuildEvents.Build.FloorArea.Destroyed e)
		{
			this.RemoveFloorArea(e.FloorArea, -1);
		}

		/// <summary>
		/// Clears the area's tiles first, so a changed environment never leaves old texels behind.
		/// </summary>
		private void SplatFloorArea(FloorAreaInstance floorArea, int overrideEnvironmentID = -1)
		{
			this.RemoveFloorArea(floorArea, overrideEnvironmentID);
			if (floorArea.Item2 == null)
			{
				return;
			}
			// The texel is an environment ID offset by kMaxLightingEnvironmentsSupported. With 16
			// as the offset, Item2.EnvironmentID 2 that differs from the area's own ID writes 18.
			// If the two IDs match and are not -1, EnvironmentOverride.EnvironmentID is used
			// instead, so 5 writes 21. An Item2 ID of -1 writes 15.
			int texelValue = LightingManager.kMaxLightingEnvironmentsSupported + ((floorArea.Item2.EnvironmentID == floorArea.EnvironmentID && floorArea.EnvironmentID != -1) ? floorArea.EnvironmentOverride.EnvironmentID : floorArea.Item2.EnvironmentID);
			// Tiles are written only for areas in a room. Each tile is checked against the room at
			// that position, so tiles that belong to another room keep their value.
			if (floorArea.Room != null)
			{
				Profiler.BeginSample("LightingMap.SplatFloorArea");
				foreach (DragArea area in floorArea.Child.Areas)
				{
					foreach (Vector2Int vector2Int in area.GetTiles())
					{
						if (floorArea.Room == FloorUtils.GetRoom(floorArea.Id + vector2Int))
						{
							this._worldTextureMap.SetLightingTexelData(floorArea.Id + vector2Int, texelValue);
						}
					}
				}
				Profiler.EndSample();
			}
			// Connected areas tagged Prop or Shelf that share this area's provider are skipped.
			// Any other connected area with an environment, whose provider does not override
			// children above, is re-splatted.
			foreach (FloorAreaInstance floorAreaInstance in this._campusState.GetConnectedFloorAreas(floorArea))
			{
				if (floorAreaInstance.Item2 != null && (floorAreaInstance.Item2.Provider.transform.CompareTag("Prop") || floorAreaInstance.Item2.Provider.transform.CompareTag("Shelf")))
				{
					LightingOverrideEnvironmentConfig connectedConfig = floorAreaInstance.Item2;
					LightingOverrideEnvironmentConfig areaConfig = floorArea.Item2;
					if (((connectedConfig != null) ? connectedConfig.Provider : null) == ((areaConfig != null) ? areaConfig.Provider : null))
					{
						continue;
					}
				}
				if (floorAreaInstance.Item2 != null && floorAreaInstance.Item2.EnvironmentID != -1 && !floorAreaInstance.Item2.Provider.OverrideChildrenAbove)
				{
					this.SplatFloorArea(floorAreaInstance, texelValue);
				}
			}
		}

		/// <summary>
		/// Clears only tiles that still resolve to this area's room. It then re-splats connected
		/// areas with a different provider, so they repaint tiles this clear may have emptied.
		/// </summary>
		private void RemoveFloorArea(FloorAreaInstance floorArea, int overrideEnvironmentID = -1)
		{
			Profiler.BeginSample("LightingTexelDataDebug");
			foreach (DragArea area in floorArea.Child.Areas)
			{
				foreach (Vector2Int vector2Int in area.GetTiles())
				{
					if (floorArea.Room == FloorUtils.GetRoom(floorArea.Id + vector2Int))
					{
						this._worldTextureMap.ClearLightingTexelData(floorArea.Id + vector2Int);
					}
				}
			}
			Profiler.EndSample();
			foreach (FloorAreaInstance floorAreaInstance in this._campusState.GetConnectedFloorAreas(floorArea))
			{
				LightingOverrideEnvironmentConfig connectedConfig = floorAreaInstance.Item2;
				LightingOverrideEnvironmentConfig areaConfig = floorArea.Item2;
				if (((connectedConfig != null) ? connectedConfig.Provider : null) != ((areaConfig != null) ? areaConfig.Provider : null) && floorAreaInstance.Item2 != null && floorAreaInstance.Item2.EnvironmentID != -1 && !floorAreaInstance.Item2.Provider.OverrideChildrenAbove)
				{
					this.SplatFloorArea(floorAreaInstance, -1);
				}
			}
		}

		public void RefreshFromCampusState()
		{
			// Resetting first drops texels of areas that no longer exist before every current area
			// is written back.
			this._worldTextureMap.TexelDataArray.ResetData();
			foreach (FloorAreaInstance floorArea in this._campusState.FloorAreas)
			{
				this.SplatFloorArea(floorArea, -1);
			}
			this.PushTexture();
		}

		/// <summary>
		/// Binds the texel texture and its size as globals and turns off both texel-map space
		/// keywords.
		/// </summary>
		public void PushTexture()
		{
			Shader.SetGlobalTexture(this.TexelDataShaderParameterID, this._worldTextureMap.TexelDataArray.WorldTexelMap.MapTexture.Texture);
			Shader.SetGlobalVector("_LightingTexelDataSize", new Vector2((float)this._worldTextureMap.TexelDataArray.WorldTexelMap.Texture.width, (float)this._worldTextureMap.TexelDataArray.WorldTexelMap.Texture.height));
			Shader.DisableKeyword("LIGHTING_TEXELMAP_UVSPACE");
			Shader.DisableKeyword("LIGHTING_TEXELMAP_TEXTURESPACE");
		}

		private GameEvents _gameEvents;

		private CampusState _campusState;

		private WorldTextureMap _worldTextureMap;

		private readonly LightingConfig _lightingConfig;
	}
}
