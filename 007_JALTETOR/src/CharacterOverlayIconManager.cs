/*
 * Draws overlay icons over a campus view while an overview filter is active: one batched quad mesh
 * per character group, plus pooled icon objects over rooms, plots and items. SetEnabled stores the
 * filter, creates the icon pool when overlays are turned on, and hides the pooled icons and
 * releases the pool when they are turned off. While enabled, Update runs each frame: it rebuilds
 * room, maintenance and plot icons, then fills each group's position and colour arrays through the
 * AddCharacterIcons overloads. ConstructMesh then turns those arrays into one quad mesh per group
 * with a Burst job. Room and maintenance updates share the _roomList buffer, so rooms are gathered
 * first. Destroy releases the group meshes, game objects, cloned materials and the pool.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using BELLENO.Core;
using BELLENO.Core.Utils;
using Unity.Burst;
using Unity.Burst.Intrinsics;
using Unity.Collections;
using Unity.Jobs;
using Unity.Mathematics;
using Unity.Profiling;
using UnityEngine;
using UnityEngine.AddressableAssets;
using UnityEngine.Rendering;

namespace JALTETOR
{
	[Save.DontSave]
	public partial class CharacterOverlayIconManager : MustCallDestroy
	{
		/// <summary>
		/// Serializable settings: sprites per group, a base overlay material, colours, scale caps
		/// and the icon prefab. IconPoolSize, 100 unless set otherwise, is the capacity handed to
		/// the icon pool when overlays are switched on.
		/// </summary>
		[Serializable]
		public class Config
		{
			public Material OverlayMaterial;
			public Sprite AssistantNormalTexture;
			public Sprite AssistantProblemTexture;
			public Sprite JanitorNormalTexture;
			public Sprite JanitorProblemTexture;
			public Sprite StudentNormalTexture;
			public Sprite StudentProblemTexture;
			public Sprite TeacherNormalTexture;
			public Sprite TeacherProblemTexture;
			public Sprite VipTexture;
			public Sprite PatientTexture;
			public Sprite PlotTexture;
			public Sprite MaintenanceTexture;
			public Sprite RoomBackground;

			public AssetReferenceAtlasedSprite PlotOverlayIconReference;
			public AssetReferenceAtlasedSprite PlotBuyOverlayIconReference;
			public AssetReferenceAtlasedSprite ItemMaintenanceOverlayIconReference;
			public AssetReferenceAtlasedSprite VisitorOverlayIconReference;
			public int IconPoolSize = 100;
			public float IconMaxScale;
			public float RoomIconMaxScale;
			public float IconYOffset;

			public Color AssistantColor;
			public Color MaintenanceColor;
			public Color StudentColor;
			public Color TeacherColor;
			public Color VipColor;
			public Color PatientColor;
			public Color NormalColor;
			public Color ProblemColor;
			public int[] ExcludedRoomDefinitions;
			public int[] RoomExcludeFilters;
			public int[] MaintenanceFilters;
			public OverlayIcon _iconPrefab;
		}

		/// <summary>
		/// Pairs a room or plot with the pooled icon currently shown for it; FindDataInstance
		/// matches entries on DataInstance by reference.
		/// </summary>
		private struct DataIconInstance<T> where T : class
		{
			public T DataInstance;
			public OverlayIcon OverlayIcon;
		}

		/// <summary>
		/// Per-group batched icon: AddCharacterIcons fills the positions and colours, with
		/// characterIndex counting the filled entries. The arrays are sized to the whole source
		/// list, so entries from characterIndex upward are unused. ConstructMesh reads
		/// characterIndex and then sets it back to zero.
		/// </summary>
		private class IconMesh
		{
			public int characterIndex;
			public GameObject GameObject;
			public Mesh Mesh;
			public MeshRenderer MeshRenderer;
			public float3[] characterPositions;
			public Color[] Colors;
		}

		public struct Byte2
		{
			public byte x;
			public byte y;
			public byte pad1;
			public byte pad2;

			/// <summary>
			/// Scales each float by 255 and truncates, so 0.5 becomes 127 and 1 becomes 255; the
			/// two padding bytes are set to zero.
			/// </summary>
			public Byte2(float fx, float fy)
			{
				x = (byte)(fx * 255);
				y = (byte)(fy * 255);

				pad1 = 0;
				pad2 = 0;
			}
		}

		/// <summary>
		/// Writes one mesh: each of the first CharacterIndex positions becomes a quad of four
		/// vertices, made by adding the four template corners to it, and the mesh uses Quads
		/// topology. Example: a CharacterIndex of 3 gives 12 vertices and 12 indices.
		/// </summary>
		[BurstCompile]
		private struct OverlayMeshJob : IJob
		{
			public float3 quadTemplate0;
			public float3 quadTemplate1;
			public float3 quadTemplate2;
			public float3 quadTemplate3;
			public int CharacterIndex;
			[NoAlias, ReadOnly] public NativeArray<float3> CharacterPositions;

			public Mesh.MeshDataArray outputDataArray;

			public void Execute()
			{
				var meshData = outputDataArray[0];
				// Vertex and index counts are both four per character. Positions go in stream 0 as
				// three floats and colours in stream 1 as four normalised bytes, which is why the
				// tints are read with stream index 1.
				meshData.SetIndexBufferParams(4 * CharacterIndex, IndexFormat.UInt32);
				meshData.SetVertexBufferParams(4 * CharacterIndex,
					new VertexAttributeDescriptor(VertexAttribute.Position, VertexAttributeFormat.Float32, 3),
					new VertexAttributeDescriptor(VertexAttribute.Color, VertexAttributeFormat.UNorm8, 4, 1)
				);

				var positions = meshData.GetVertexData<float3>();
				var tints = meshData.GetVertexData<Color32>(1);

				var quadIndex = 0;
				var posIndex = 0;
				var count = CharacterIndex * 4;

				NativeArray<float3> template = new NativeArray<float3>(4, Allocator.Temp);
				template[0] = quadTemplate0;
				template[1] = quadTemplate1;
				template[2] = quadTemplate2;
				template[3] = quadTemplate3;

				// Iterating over (positions.Length / 4) became flaky, so going for the index directly
				// at the cost of a single multiply per quad

				while (posIndex < count)
				{
					for (var j = 0; j < 4; ++j)
					{
						// Corner j of quad q is character q's position plus template corner j; for
						// example, vertex 5 is character 1 plus corner 1.
						positions[posIndex + j] = CharacterPositions[quadIndex] + template[j];
					}

					quadIndex++;
					posIndex += 4;
				}

				var indices = meshData.GetIndexData<int>();

				var iIndex = 0;
				// Indices are the identity sequence 0, 1, 2 and so on, since each quad owns its
				// four vertices and none are shared.
				while (iIndex < indices.Length)
				{
					indices[iIndex + 0] = iIndex + 0;
					indices[iIndex + 1] = iIndex + 1;
					indices[iIndex + 2] = iIndex + 2;
					indices[iIndex + 3] = iIndex + 3;
					iIndex += 4;
				}

				var subMesh = new SubMeshDescriptor(0, indices.Length, MeshTopology.Quads);
				// Bounds are fixed to a 100-unit cube around the origin rather than computed from
				// the vertices.
				subMesh.bounds = new Bounds(Vector3.zero, new Vector3(100f, 100f, 100f));
				meshData.subMeshCount = 1;
				meshData.SetSubMesh(0, subMesh);

				// Every vertex is tinted opaque white; the group colour reaches the icons through
				// the material set in ConstructMesh.
				for (var i = 0; i < count; i++)
				{
					tints[i] = new Color32(
						byte.MaxValue,
						byte.MaxValue,
						byte.MaxValue,
						byte.MaxValue
					);
				}
			}
		}

		private static ProfilerMarker _CharacterOverlayIconManager_Update_Marker;
		private static ProfilerMarker _CharacterOverlayIconManager_UpdateRoomIcons_Marker;
		private static ProfilerMarker _CharacterOverlayIconManager_UpdateMaintenanceIcons_Marker;
		private static ProfilerMarker _CharacterOverlayIconManager_UpdatePlotIcons_Marker;
		private static ProfilerMarker _CharacterOverlayIconManager_ConstructMesh_Marker;

		private readonly CharacterManager _characterManager;
		private readonly CharacterCullManager _characterCullManager;
		private readonly CampusState _campusState;
		private readonly Config _config;

		/// <summary>
		/// There are ten batched character groups, each created by CreateIconMesh. Each staff type
		/// and the students have a normal and a problem mesh, while VIPs and patients have a single
		/// mesh each.
		/// </summary>
		private IconMesh _assistantNormalIconMesh;
		private IconMesh _assistantProblemIconMesh;
		private IconMesh _janitorNormalIconMesh;
		private IconMesh _janitorProblemIconMesh;
		private IconMesh _studentNormalIconMesh;
		private IconMesh _studentProblemIconMesh;
		private IconMesh _teacherNormalIconMesh;
		private IconMesh _teacherProblemIconMesh;
		private IconMesh _vipIconMesh;
		private IconMesh _patientIconMesh;

		// Pre-created Icons for rooms, maintenance and plots
		private PrefabPool _iconPrefabPool;

		// Each pool will only contain 1 material type for the respective pools. Cached to avoid having to create
		// new material on each Get()
		private Dictionary<RoomDefinition, Material> _roomFGMaterials;
		// Note: since these are treated as a stack these need to be cleared every time you disable the overlays
		private List<DataIconInstance<RoomInstance>> _roomIcons;
		/// <summary>
		/// A stack-like list for plot icons, like the room list above, emptied by ClearPlotIcons.
		/// </summary>
		private List<DataIconInstance<FloorAreaPlotInstance>> _plotIcons;
		/// <summary>
		/// Holds at most one maintenance icon per item; it is emptied at the start of every
		/// UpdateMaintenanceIcons call.
		/// </summary>
		private Dictionary<GameItemInstance, OverlayIcon> _maintIcons;

		/// <summary>
		/// Cached materials for pooled icons, destroyed by ClearMaterialCaches.
		/// </summary>
		private Material _roomBGNormal;
		private Material _roomBGProblem;
		private Material _plotMaterial;
		private Material _maintenanceMaterial;

		private static readonly int BaseMap = Shader.PropertyToID("_BaseMap");


		// plane covering a single room, under the per-room icon
		private Mesh Quad;
		/// <summary>
		/// Set by SetEnabled; Update does nothing while this is false.
		/// </summary>
		private bool _enabled;

		private Vector3[] _characterIconVerts;
		private Vector3[] _roomIconVerts;

		/// <summary>
		/// Bit flags that choose which room, plot, maintenance and character groups Update
		/// refreshes.
		/// </summary>
		private StaffOverviewFilter _activeFilter;

		/// <summary>
		/// Reused buffers filled by RoomManager.GetRoomList and GetPlotList; UpdateMaintenanceIcons
		/// reads _roomList as UpdateRoomIcons left it.
		/// </summary>
		private List<RoomInstance> _roomList;
		private List<FloorAreaPlotInstance> _plotList;

		private BELLENOList<VisitorInstance> _visitors;
		/// <summary>
		/// Refilled with patients on each frame where the Patients flag is set.
		/// </summary>
		private BELLENOList<VisitorInstance> _patients;

		/// <summary>
		/// Both are min(1 / orthographic size, configured cap). roomIconScale is recomputed every
		/// frame, while iconScale is kept between frames for comparison.
		/// </summary>
		private float roomIconScale;
		private float iconScale;

		private List<GameItemInstance> _gameItemKeyList;
		private List<GameItemInstance> _itemList;

		/// <summary>
		/// Tears down each group's material, mesh and game object, then the cached pooled-icon
		/// materials, then the pool. DestroyMesh returns early on null, so group fields that are
		/// already null are skipped.
		/// </summary>
		public override void Destroy()
		{
			DestroyMesh(_assistantNormalIconMesh);
			_assistantNormalIconMesh = null;
			DestroyMesh(_assistantProblemIconMesh);
			_assistantProblemIconMesh = null;
			DestroyMesh(_janitorNormalIconMesh);
			_janitorNormalIconMesh = null;
			DestroyMesh(_janitorProblemIconMesh);
			_janitorProblemIconMesh = null;
			DestroyMesh(_studentNormalIconMesh);
			_studentNormalIconMesh = null;
			DestroyMesh(_studentProblemIconMesh);
			_studentProblemIconMesh = null;
			DestroyMesh(_teacherNormalIconMesh);
			_teacherNormalIconMesh = null;
			DestroyMesh(_teacherProblemIconMesh);
			_teacherProblemIconMesh = null;
			DestroyMesh(_vipIconMesh);
			DestroyMesh(_patientIconMesh);
			ClearMaterialCaches();
			_roomFGMaterials = null;

			_iconPrefabPool?.Dispose();
			_iconPrefabPool = null;
		}

		/// <summary>
		/// Destroys each cached material that exists and nulls its field. The room foreground
		/// dictionary is emptied but kept here; Destroy drops it afterwards.
		/// </summary>
		private void ClearMaterialCaches()
		{
			if (_roomBGNormal != null)
			{
				UnityEngine.Object.Destroy(_roomBGNormal);
				_roomBGNormal = null;
			}
			if (_roomBGProblem != null)
			{
				UnityEngine.Object.Destroy(_roomBGProblem);
				_roomBGProblem = null;
			}
			if (_roomFGMaterials != null)
			{
				foreach (var kvp in _roomFGMaterials)
				{
					if (kvp.Value != null)
					{
						UnityEngine.Object.Destroy(kvp.Value);
					}
				}

				_roomFGMaterials.Clear();
			}
			if (_plotMaterial != null)
			{
				UnityEngine.Object.Destroy(_plotMaterial);
				_plotMaterial = null;
			}
			if (_maintenanceMaterial != null)
			{
				UnityEngine.Object.Destroy(_maintenanceMaterial);
				_maintenanceMaterial = null;
			}
		}

		/// <summary>
		/// Hands the renderer's material to DestroyMaterial, then destroys the mesh and the game
		/// object and nulls those two references.
		/// </summary>
		private void DestroyMesh(IconMesh mesh)
		{
			if (mesh == null)
			{
				return;
			}

			if (mesh.MeshRenderer != null)
			{
				DestroyMaterial(mesh.MeshRenderer.sharedMaterial);
			}

			if (mesh.Mesh != null)
			{
				UnityEngine.Object.Destroy(mesh.Mesh);
				mesh.Mesh = null;
			}

			if (mesh.GameObject != null) 
			{
				UnityEngine.Object.Destroy(mesh.GameObject);
				mesh.GameObject = null;
			}
		}

		/// <summary>
		/// Builds one group: a child game object of this manager with a MeshFilter, and a
		/// MeshRenderer using its own copy of OverlayMaterial scaled to the sprite. The object is
		/// placed on the ignore-raycast layer with the character-icon render priority. It starts
		/// inactive with empty arrays; ConstructMesh replaces the placeholder quad and shows it
		/// once the group has characters. The result is assigned through ref so the caller's field
		/// holds it.
		/// </summary>
		private void CreateIconMesh(ref IconMesh iconMesh, string name, Sprite sprite)
		{
			iconMesh = new IconMesh
			{
				GameObject = new GameObject($"CharacterOverlayIcons {name}"),
				Mesh = CreateQuad(),
				characterPositions = new float3[0],
				Colors = new Color[0]
			};
			iconMesh.GameObject.AddComponent<MeshFilter>().mesh = iconMesh.Mesh;
			iconMesh.MeshRenderer = iconMesh.GameObject.AddComponent<MeshRenderer>();
			// A cloned material per group lets ConstructMesh set _CenterColor on one group without
			// changing the other groups or the shared asset.
			iconMesh.MeshRenderer.material = UnityEngine.Object.Instantiate(_config.OverlayMaterial);
			SetMaterialScalingToSprite(iconMesh.MeshRenderer.material, sprite);
			iconMesh.GameObject.transform.parent = gameObject.transform;
			iconMesh.GameObject.layer = UnityUtils.IgnoreRaycast;
			iconMesh.GameObject.SetActive(false);
			iconMesh.GameObject.AddComponent<RenderPriority>().Priority = (int)RenderPriority.RenderPriorities.CharacterIcons;
		}

		/// <summary>
		/// Returns a 1 by 1 quad centred on the origin in the XY plane, with UVs spanning 0 to 1
		/// and two triangles, 0-1-2 and 0-2-3.
		/// </summary>
		private Mesh CreateQuad([System.Runtime.InteropServices.Optional] Vector2[] uv)
		{
			var mesh = new Mesh();
			mesh.vertices = new[] { new Vector3(-0.5f, -0.5f, 0.0f), new Vector3(0.5f, -0.5f, 0.0f), new Vector3(0.5f, 0.5f, 0.0f), new Vector3(-0.5f, 0.5f, 0.0f) };
			mesh.uv = new Vector2[] { new Vector2(0, 0), new Vector2(1, 0), new Vector2(1, 1), new Vector2(0, 1) };

			int[] indices = new int[6] { 0, 1, 2, 0, 2, 3 };
			mesh.triangles = indices;

			return mesh;
		}

		/// <summary>
		/// Per-frame refresh while enabled. Room icons run before maintenance icons so the
		/// maintenance pass can reuse _roomList, and the character groups are filled before
		/// ConstructMesh builds their meshes. All ten group meshes are dereferenced here, so they
		/// must exist before the first enabled Update.
		/// </summary>
		public void Update()
		{
			if (!_enabled)
			{
				return;
			}

			_CharacterOverlayIconManager_Update_Marker.Begin();

			// Icons shrink as the orthographic camera zooms out. A size of 20 gives 0.05, and a
			// size of 5 gives 0.2, which is capped at RoomIconMaxScale if that is lower.
			roomIconScale = Mathf.Min(1f / Camera.main.orthographicSize, _config.RoomIconMaxScale);

			if ((_activeFilter & StaffOverviewFilter.Rooms) != 0)
			{
				UpdateRoomIcons();
			}

			if ((_activeFilter & StaffOverviewFilter.Maintenance) != 0)
			{
				UpdateMaintenanceIcons();
			}

			if ((_activeFilter & StaffOverviewFilter.Plots) != 0)
			{
				UpdatePlotIcons();
			}

			var scale = Mathf.Min(1f / Camera.main.orthographicSize, _config.IconMaxScale);
			// The ten group transforms are rescaled only when the clamped scale differs from the
			// last one, and every group gets the same uniform scale.
			if (iconScale != scale)
			{
				iconScale = scale;
				_assistantNormalIconMesh.GameObject.transform.localScale = Vector3.one * iconScale;
				_assistantProblemIconMesh.GameObject.transform.localScale = Vector3.one * iconScale;
				_janitorNormalIconMesh.GameObject.transform.localScale = Vector3.one * iconScale;
				_janitorProblemIconMesh.GameObject.transform.localScale = Vector3.one * iconScale;
				_studentNormalIconMesh.GameObject.transform.localScale = Vector3.one * iconScale;
				_studentProblemIconMesh.GameObject.transform.localScale = Vector3.one * iconScale;
				_teacherNormalIconMesh.GameObject.transform.localScale = Vector3.one * iconScale;
				_teacherProblemIconMesh.GameObject.transform.localScale = Vector3.one * iconScale;
				_vipIconMesh.GameObject.transform.localScale = Vector3.one * iconScale;
				_patientIconMesh.GameObject.transform.localScale = Vector3.one * iconScale;
			}

			if ((_activeFilter & StaffOverviewFilter.Assistant) != 0)
			{
				AddCharacterIcons(ref _assistantNormalIconMesh, ref _assistantProblemIconMesh,
					_characterManager.Assistants, EStaffType.Assistant, _config.AssistantColor);
			}

			if ((_activeFilter & StaffOverviewFilter.Janitor) != 0)
			{
				AddCharacterIcons(ref _janitorNormalIconMesh, ref _janitorProblemIconMesh, _characterManager.Janitors,
					EStaffType.Janitor, _config.MaintenanceColor);
			}

			if ((_activeFilter & StaffOverviewFilter.Teacher) != 0)
			{
				AddCharacterIcons(ref _teacherNormalIconMesh, ref _teacherProblemIconMesh, _characterManager.Teachers,
					EStaffType.Teacher, _config.TeacherColor);
			}

			if ((_activeFilter & StaffOverviewFilter.Student) != 0)
			{
				AddCharacterIcons(ref _studentNormalIconMesh, ref _studentProblemIconMesh, _characterManager.Students);
			}

			if ((_activeFilter & StaffOverviewFilter.VIP) != 0)
			{
				AddCharacterIcons(ref _vipIconMesh, _characterManager.Customers.VipVisitors);
			}

			if ((_activeFilter & StaffOverviewFilter.Patients) != 0)
			{
				// GetAllVisitors refills the reused _patients list with patients only, before
				// their icons are gathered.
				_characterManager.Customers.GetAllVisitors(CharacterManager.VisitorListAccess.PatientOnly, _patients);
				AddCharacterIcons(ref _patientIconMesh, _patients);
			}

			// Groups left with a count of zero are hidden by ConstructMesh.
			ConstructMesh(ref _assistantNormalIconMesh);
			ConstructMesh(ref _assistantProblemIconMesh);
			ConstructMesh(ref _janitorNormalIconMesh);
			ConstructMesh(ref _janitorProblemIconMesh);
			ConstructMesh(ref _studentNormalIconMesh);
			ConstructMesh(ref _studentProblemIconMesh);
			ConstructMesh(ref _teacherNormalIconMesh);
			ConstructMesh(ref _teacherProblemIconMesh);
			ConstructMesh(ref _vipIconMesh);
			ConstructMesh(ref _patientIconMesh);

			_CharacterOverlayIconManager_Update_Marker.End();
		}

		/// <summary>
		/// Gives each eligible room a fresh pooled icon at its plot's centre every frame, hiding
		/// and dropping its previous icon first. Rooms whose plot holds more than one room, and
		/// rooms with any of the four excluded filter flags, are skipped, and any icon they already
		/// had stays as it is. A room whose filter has no flag set matches neither filter, so its
		/// old icon is removed and no new one is added.
		/// </summary>
		private void UpdateRoomIcons()
		{
			_CharacterOverlayIconManager_UpdateRoomIcons_Marker.Begin();

			// GetRoomList fills _roomList, which UpdateMaintenanceIcons reads afterwards.
			var rooms = _campusState.RoomManager.GetRoomList(_roomList);

			// Note: room and plots have had their filters flipped
			var roomBadFilter = RoomDefinition.Filter.DepositExit | 
								RoomDefinition.Filter.TechRoom | 
								RoomDefinition.Filter.ExtraRoom |
								RoomDefinition.Filter.Playroom;
			var roomGoodFilter = ~roomBadFilter;

			for (var i = 0; i < rooms.Count; i++)
			{
				var room = rooms[i];
				var plot = room.FloorAreaPlot;
				var roomBacking = _campusState.RoomManager.GetAllRooms(plot);
				if (roomBacking != null && roomBacking.Count > 1)
				{
					continue;
				}

				if ((room.Definition.FilterEnum & roomBadFilter) != 0)
				{
					continue;
				}

				if (FindDataInstance(room, _roomIcons, out var instance))
				{
					instance.OverlayIcon.gameObject.SetActive(false);
					_roomIcons.Remove(instance);
				}

				if ((room.Definition.FilterEnum & roomGoodFilter) != 0)
				{
					var icon = _iconPrefabPool.Get<OverlayIcon>();
					// Reduce scale of non-Clinic icons
					var iconScale = roomIconScale;
					// Clinic icons use the full room scale. Storage uses 0.4, ExamRoom 0.5 and any
					// other type 1; for example, a roomIconScale of 0.1 gives 0.04 for Storage.
					if (room.Definition.HealthcareRoomType != EHealthcareRoomType.Clinic)
					{
						var reduction = room.Definition.HealthcareRoomType == EHealthcareRoomType.Storage ? 0.4f :
							room.Definition.HealthcareRoomType == EHealthcareRoomType.ExamRoom ? 0.5f : 1f;
						iconScale = roomIconScale * reduction;
					}

					icon.transform.localScale = new Vector3(iconScale, iconScale, 1);
					icon.gameObject.SetActive(true);
					icon.transform.position = room.FloorAreaPlot.PlotBounds.Bounds.center;
					// The dictionary indexer throws KeyNotFoundException if there is no material
					// for this room definition.
					icon.IconRenderer.material = _roomFGMaterials[room.Definition];
					_roomIcons.Add(new DataIconInstance<RoomInstance>()
					{
						DataInstance = room,
						OverlayIcon = icon
					});
				}
			}

			_CharacterOverlayIconManager_UpdateRoomIcons_Marker.End();
		}

		/// <summary>
		/// Linear search that returns the first entry whose DataInstance is the same object; with
		/// the class constraint, == compares references. When nothing matches, result is default
		/// and the method returns false.
		/// </summary>
		private bool FindDataInstance<T>(T instance, List<DataIconInstance<T>> collection, out DataIconInstance<T> result) where T : class
		{
			for (int i = 0; i < collection.Count; i++)
			{
				if (collection[i].DataInstance == instance)
				{
					result = collection[i];
					return true;
				}
			}

			result = default;
			return false;
		}

		/// <summary>
		/// Walks backwards so RemoveAt never shifts an entry not yet visited; the icons are only
		/// deactivated here.
		/// </summary>
		private void ClearRoomIcons()
		{
			for (var i = _roomIcons.Count - 1; i >= 0; i--)
			{
				_roomIcons[i].OverlayIcon.gameObject.SetActive(false);
				_roomIcons.RemoveAt(i);
			}
		}

		/// <summary>
		/// Every maintenance icon is returned and rebuilt each call, using the rooms that
		/// UpdateRoomIcons last gathered, or a freshly gathered list when room icons are off.
		/// </summary>
		private void UpdateMaintenanceIcons()
		{
			_CharacterOverlayIconManager_UpdateMaintenanceIcons_Marker.Begin();

			ClearMaintenanceIcons();

			if ((_activeFilter & StaffOverviewFilter.Rooms) == 0)
			{
				_campusState.RoomManager.GetRoomList(_roomList);
			}

			// Rooms on plots shared by several rooms are skipped, as in UpdateRoomIcons.
			for (var i = 0; i < _roomList.Count; i++)
			{
				var rooms = _roomList[i];
				var floorPlot = rooms.FloorAreaPlot;
				var roomBacking = _campusState.RoomManager.GetAllRooms(floorPlot);
				if (roomBacking != null && roomBacking.Count > 1)
				{
					continue;
				}

				// Only each item's first location is used to find its instance and slot. Items
				// that cannot be resolved, or whose tags match MaintenanceFilters, get no icon.
				for (int j = floorPlot.Items.Count - 1; j >= 0; j--)
				{
					var loc = floorPlot.Items[j].ItemLocations[0];
					var item = _campusState.ItemManager.GetInstance(loc.Item.GameItemKey);
					if (item == null)
					{
						continue;
					}
					if (item.DefinitionOf<GameItemDefinition>().ItemTags.Search(_config.MaintenanceFilters))
					{
						continue;
					}

					var iconAdded = false;
					// Checks the slots around the item. Each surrounding offset is rotated to the
					// item's current direction, then shifted by the item's slot index minus its
					// origin. The first neighbouring item that the item reports as obstructing it
					// decides the icon, and both loops stop once an icon is added.
					foreach (var (locToCheck, dirToCheck, _) in FloorAreaPlot.SurroundingIterator)
					{
						var rotatedLocToCheck = item.ItemProperties.RotateRotationToCurrentDirection(locToCheck);

						var offsetToCheck = rotatedLocToCheck + loc.SlotIndex - item.ItemProperties.Origin;

						foreach (var obstruction in floorPlot.SlotDictionaryItems(dirToCheck, offsetToCheck))
						{
							if (!item.IsObstructed(obstruction.BottomCenterPosition))
							{
								continue;
							}

							// The dictionary is emptied at the start of the call, so this branch
							// is reached only for an item already given an icon earlier in the
							// same call. Its FOV is raised to the larger value, and its sorting
							// order follows the new obstruction.
							if (_maintIcons.TryGetValue(item, out var val))
							{
								val.SetFOV(Mathf.Max(val.Fov, (int)(obstruction.Item2 + 1)));
								val.GetComponent<ObstructedIcon>().OnValidate();
								val.GetComponentInChildren<SpriteRenderer>().sortingOrder =
									-(int)(obstruction.Item2 + 1);
								continue;
							}

							if (_iconPrefabPool == null)
							{
								continue;
							}

							var icon = _iconPrefabPool.Get<OverlayIcon>();
							icon.gameObject.SetActive(true);
							icon.IconRenderer.material = _maintenanceMaterial;
							// FOV is obstruction.Item2 plus one, and the sorting order is that
							// value negated; an Item2 of 2 gives FOV 3 and sorting order -3.
							icon.SetFOV((int)(obstruction.Item2 + 1));
							icon.GetComponent<ObstructedIcon>().OnValidate();
							icon.GetComponentInChildren<SpriteRenderer>().sortingOrder = -(int)(obstruction.Item2 + 1);
							icon.transform.position = item.WorldPosition;
							// Maintenance icons use a fixed scale of 1.8 and do not follow the
							// camera zoom.
							icon.transform.localScale = Vector3.one * 1.8f;

							_maintIcons.Add(item, icon);

							iconAdded = true;
							break;
						}

						if (iconAdded)
						{
							break;
						}
					}
				}
			}

			_CharacterOverlayIconManager_UpdateMaintenanceIcons_Marker.End();
		}

		/// <summary>
		/// Deactivates every maintenance icon, then empties the dictionary.
		/// </summary>
		private void ClearMaintenanceIcons()
		{
			foreach (var iconVal in _maintIcons.Values)
			{
				iconVal.gameObject.SetActive(false);
			}

			_maintIcons.Clear();
		}

		/// <summary>
		/// Shows an icon over plots the player does not own. The PlotOverlayIconReference sprite is
		/// used when CanBuyPlot returns null; otherwise the PlotBuyOverlayIconReference sprite is
		/// used when IsPlotAvailableToBuy is true. Plots with the Common flag are skipped, and
		/// owned plots lose their icon. Each plot shown gets a fresh pooled icon at its centre,
		/// scaled by roomIconScale, after its previous icon is hidden.
		/// </summary>
		private void UpdatePlotIcons()
		{
			_CharacterOverlayIconManager_UpdatePlotIcons_Marker.Begin();

			var plots = _campusState.RoomManager.GetPlotList(_plotList);

			// Note: room and plots have had their filters flipped
			var plotBadFilter = FloorAreaPlot.Filter.Common;
			var plotGoodFilter = ~plotBadFilter;

			for (var i = 0; i < plots.Count; i++)
			{
				var plot = plots[i];

				if ((plot.FloorAreaPlotDefinition.Filter & plotBadFilter) != 0)
				{
					continue;
				}

				UnityEngine.Sprite overlay = null;
				if (plot.IsOwnedByPlayer)
				{
					if (FindDataInstance(plot, _plotIcons, out var inst))
					{
						inst.OverlayIcon.gameObject.SetActive(false);
						_plotIcons.Remove(inst);
					}
				}
				else if (_campusState.RoomManager.CanBuyPlot(plot, true) == null)
				{
					overlay = _config._iconPrefab._overlayIconList.GetSprite(_config.PlotOverlayIconReference);
				}
				else if (_campusState.RoomManager.IsPlotAvailableToBuy(plot))
				{
					overlay = _config._iconPrefab._overlayIconList.GetSprite(_config.PlotBuyOverlayIconReference);
				}

				// The plot needs some flag other than Common, so a plot whose filter is empty gets
				// no icon even when it has an overlay sprite.
				if ((plot.FloorAreaPlotDefinition.Filter & plotGoodFilter) != 0 && overlay != null)
				{
					if (FindDataInstance(plot, _plotIcons, out var instance))
					{
						instance.OverlayIcon.gameObject.SetActive(false);
						_plotIcons.Remove(instance);
					}

					var icon = _iconPrefabPool.Get<OverlayIcon>();
					icon.transform.localScale = new Vector3(roomIconScale, roomIconScale, 1);
					icon.gameObject.SetActive(true);
					icon.transform.position = plot.PlotBounds.Bounds.center;
					icon.IconRenderer.material = _plotMaterial;
					icon.IconRenderer.sprite = overlay;

					_plotIcons.Add(new DataIconInstance<FloorAreaPlotInstance>()
					{
						DataInstance = plot,
						OverlayIcon = icon
					});
				}
			}

			_CharacterOverlayIconManager_UpdatePlotIcons_Marker.End();
		}

		/// <summary>
		/// Uses the same backward removal as ClearRoomIcons.
		/// </summary>
		private void ClearPlotIcons()
		{
			for (var i = _plotIcons.Count - 1; i >= 0; i--)
			{
				_plotIcons[i].OverlayIcon.gameObject.SetActive(false);
				_plotIcons.RemoveAt(i);
			}
		}


		/// <summary>
		/// Fills one staff type's normal and problem groups. Only characters of type staffFilter
		/// that the cull manager reports active, and that are not inside, are added. Those with no
		/// problems go to the normal group and the rest to the problem group. Both arrays are sized
		/// to the whole list, so the counters cannot exceed their length.
		/// </summary>
		private void AddCharacterIcons(ref IconMesh NormalIconMesh, ref IconMesh ProblemIconMesh,
			IReadOnlyListNoAlloc<StaffInstance> characters, EStaffType staffFilter, Color iconColor)
		{
			NormalIconMesh.characterPositions = new float3[characters.Count];
			NormalIconMesh.Colors = new Color[characters.Count];
			ProblemIconMesh.characterPositions = new float3[characters.Count];
			ProblemIconMesh.Colors = new Color[characters.Count];
			NormalIconMesh.characterIndex = 0;
			ProblemIconMesh.characterIndex = 0;
			foreach (var character in characters)
			{
				if (staffFilter != character.StaffType || !_characterCullManager.IsActive(character))
				{
					continue;
				}

				if (character.IsInside)
				{
					continue;
				}

				var characterColor = iconColor;
				float3[] positions;
				int i;
				if (character.NoProblems())
				{
					i = NormalIconMesh.characterIndex++;
					positions = NormalIconMesh.characterPositions;
					// The colour is an even blend of the type colour and the normal colour; for
					// example, red (1,0,0,1) blended with white gives (1,0.5,0.5,1).
					NormalIconMesh.Colors[i] = Color.Lerp(characterColor, _config.NormalColor, 0.5f);
				}
				else
				{
					i = ProblemIconMesh.characterIndex++;
					positions = ProblemIconMesh.characterPositions;
					ProblemIconMesh.Colors[i] = Color.Lerp(characterColor, _config.ProblemColor, 0.5f);
				}

				// The icon sits 3.3 units along the character's BottomDirection from its bottom
				// centre.
				positions[i] = (character.BottomCenterPosition + character.BottomDirection * 3.3f).ToFloat3();
			}
		}

		/// <summary>
		/// Fills a single group from visitors: every visitor that is not inside is added in white,
		/// with no cull or problem check.
		/// </summary>
		private void AddCharacterIcons(ref IconMesh visitorIconMesh, IReadOnlyListNoAlloc<VisitorInstance> visitors)
		{
			visitorIconMesh.characterPositions = new float3[visitors.Count];
			visitorIconMesh.Colors = new Color[visitors.Count];
			visitorIconMesh.characterIndex = 0;

			foreach (var character in visitors)
			{
				if (character.IsInside)
				{
					continue;
				}

				float3[] positions;
				int i;
				i = visitorIconMesh.characterIndex++;
				positions = visitorIconMesh.characterPositions;
				visitorIconMesh.Colors[i] = Color.white;

				positions[i] = (character.BottomCenterPosition + character.BottomDirection * 3.3f).ToFloat3();
			}
		}

		/// <summary>
		/// Splits students the same way as the staff overload, with no staff type filter and
		/// StudentColor as the base colour.
		/// </summary>
		private void AddCharacterIcons(ref IconMesh normalIconMesh, ref IconMesh problemIconMesh,
			IReadOnlyListNoAlloc<StudentInstance> students)
		{
			normalIconMesh.characterPositions = new float3[students.Count];
			normalIconMesh.Colors = new Color[students.Count];
			normalIconMesh.characterIndex = 0;
			problemIconMesh.characterPositions = new float3[students.Count];
			problemIconMesh.Colors = new Color[students.Count];
			problemIconMesh.characterIndex = 0;
			foreach (var student in students)
			{
				if (!_characterCullManager.IsActive(student))
				{
					continue;
				}

				if (student.IsInside)
				{
					continue;
				}

				float3[] positions;
				int i;
				if (student.NoProblems())
				{
					i = normalIconMesh.characterIndex++;
					positions = normalIconMesh.characterPositions;
					normalIconMesh.Colors[i] = Color.Lerp(_config.StudentColor, _config.NormalColor, 0.5f);
				}
				else
				{
					i = problemIconMesh.characterIndex++;
					positions = problemIconMesh.characterPositions;
					problemIconMesh.Colors[i] = Color.Lerp(_config.StudentColor, _config.ProblemColor, 0.5f);
				}

				positions[i] = (student.BottomCenterPosition + student.BottomDirection * 3.3f).ToFloat3();
			}
		}

		/// <summary>
		/// Builds one group's mesh from its first characterIndex positions, or hides the group when
		/// none were added. The job is scheduled and completed at once, so it finishes before the
		/// method returns; positions are copied into a TempJob array that is disposed right after.
		/// characterIndex is then reset to zero, so a group not refilled in the next Update is
		/// hidden during that frame's ConstructMesh pass.
		/// </summary>
		private void ConstructMesh(ref IconMesh mesh)
		{
			_CharacterOverlayIconManager_ConstructMesh_Marker.Begin();

			if (mesh.characterIndex == 0)
			{
				mesh.GameObject.SetActive(false);
				_CharacterOverlayIconManager_ConstructMesh_Marker.End();
				return;
			}

			var meshDataArray = Mesh.AllocateWritableMeshData(1);
			var job = new OverlayMeshJob();
			// Both rotations are by zero degrees, so u is (1,0,0) and v is (0, 1.77777779 *
			// IconYOffset, 0). The corners run bottom-left, bottom-right, top-right, top-left
			// around each position; an IconYOffset of 1 puts them at x ±0.5 and y ±0.889.
			var u = Quaternion.AngleAxis(0f, new Vector3(0f, 0f, 1f)) * new float3(1f, 0f, 0f);
			var v = Quaternion.AngleAxis(0f, new Vector3(0f, 0f, 1f)) * new float3(0f, 1.77777779f, 0f) *
					_config.IconYOffset;
			job.quadTemplate0 = -0.5f * (u + v);
			job.quadTemplate1 = 0.5f * (u - v);
			job.quadTemplate2 = 0.5f * (u + v);
			job.quadTemplate3 = -0.5f * (u - v);
			job.CharacterIndex = mesh.characterIndex;
			job.CharacterPositions = new NativeArray<float3>(mesh.characterPositions, Allocator.TempJob);
			job.outputDataArray = meshDataArray;
			var jobHandle = job.Schedule();
			jobHandle.Complete();
			job.CharacterPositions.Dispose();
			// The old contents, including the placeholder quad from CreateQuad, are cleared before
			// the written mesh data is applied.
			mesh.Mesh.Clear();
			Mesh.ApplyAndDisposeWritableMeshData(meshDataArray, mesh.Mesh);

			// Write colors to property:
			mesh.MeshRenderer.material.SetColor("_CenterColor", mesh.Colors[0]);

			// Only Colors[0] reaches the material, so every icon in a group shares the first
			// character's colour. The group is shown only after its mesh and colour are set.
			mesh.GameObject.SetActive(true);
			mesh.characterIndex = 0;
			_CharacterOverlayIconManager_ConstructMesh_Marker.End();
		}

		/// <summary>
		/// A filter of zero hides and clears all pooled icons and removes the pool. Any other value
		/// builds a pool if none exists.
		/// </summary>
		public void SetEnabled(StaffOverviewFilter filter)
		{
			// Any positive flag value counts as enabled.
			_enabled = filter > 0;
			if (!_enabled)
			{
				SetAllCharacterInvisible(true);
				ClearPlotIcons();
				ClearRoomIcons();
				ClearMaintenanceIcons();
				PoolingUtils.RemovePool(_iconPrefabPool);
				_iconPrefabPool = null;
			}
			else if (_iconPrefabPool == null)
			{
				_iconPrefabPool = new PrefabPool(gameObject.transform, _config._iconPrefab.gameObject,
					new ByPassGameObjectDestroy(), _config.IconPoolSize);
			}

			// Runs only when the filter changes. If the new filter has both Janitor and Assistant
			// set, whichever of those two types' groups are currently active are moved to (-1000,
			// -1000, -1000).
			if (_activeFilter != filter)
			{
				if ((filter & (StaffOverviewFilter.Janitor | StaffOverviewFilter.Assistant)) ==
					(StaffOverviewFilter.Janitor | StaffOverviewFilter.Assistant))
				{
					if (_assistantNormalIconMesh.GameObject.activeSelf)
					{
						_assistantNormalIconMesh.GameObject.transform.position = new Vector3(-1000, -1000, -1000);
						_assistantProblemIconMesh.GameObject.transform.position = new Vector3(-1000, -1000, -1000);
					}

					if (_janitorNormalIconMesh.GameObject.activeSelf)
					{
						_janitorNormalIconMesh.GameObject.transform.position = new Vector3(-1000, -1000, -1000);
						_janitorProblemIconMesh.GameObject.transform.position = new Vector3(-1000, -1000, -1000);
					}
				}
			}

			// Stored last so the comparison above sees the previous filter.
			_activeFilter = filter;
		}

		private void SetAllCharacterInvisible(bool set)
		{
		}

		/// <summary>
		/// Writes the sprite's share of its texture to VertexScale; a 64 by 32 sprite rect in a 256
		/// by 256 texture gives (0.25, 0.125, 0, 0).
		/// </summary>
		private void SetMaterialScalingToSprite(Material material, Sprite sprite)
		{
			var tex = sprite.texture;
			var texSize = new Vector2(tex.width, tex.height);
			var texRect = sprite.textureRect;

			var scale = new Vector4(texRect.width / texSize.x, texRect.height / texSize.y, 0f, 0f);
			material.SetVector("VertexScale", scale);
		}

		/// <summary>
		/// Creates the profiler markers once for the type; the ConstructMesh marker appears in the
		/// profiler as ConstructCharacterOverlayMesh.
		/// </summary>
		static CharacterOverlayIconManager()
		{
			_CharacterOverlayIconManager_Update_Marker =
				new ProfilerMarker(ProfilerCategory.Render, nameof(CharacterOverlayIconManager) + ".Update");
			_CharacterOverlayIconManager_UpdateRoomIcons_Marker =
				new ProfilerMarker(ProfilerCategory.Render, nameof(CharacterOverlayIconManager) + ".UpdateRoomIcons");
			_CharacterOverlayIconManager_UpdateMaintenanceIcons_Marker =
				new ProfilerMarker(ProfilerCategory.Render,
					nameof(CharacterOverlayIconManager) + ".UpdateMaintenanceIcons");
			_CharacterOverlayIconManager_UpdatePlotIcons_Marker =
				new ProfilerMarker(ProfilerCategory.Render, nameof(CharacterOverlayIconManager) + ".UpdatePlotIcons");
			_CharacterOverlayIconManager_ConstructMesh_Marker =
				new ProfilerMarker(ProfilerCategory.Render,
					nameof(CharacterOverlayIconManager) + ".ConstructCharacterOverlayMesh");
		}

		public int MaintenanceOverlayIconsCount;
		public void OnClose() { }
		public void OnOpen() { }
		public int PlotOverlayIconsCount;
		public int RoomOverlayIconsCount;
		public bool SetFilter(StaffOverviewFilter arg0) => default;
		public void SetOverlayItems() { }
		public int StaffOverlayIconsCount;
		public int StudentOverlayIconsCount;
	}
}
