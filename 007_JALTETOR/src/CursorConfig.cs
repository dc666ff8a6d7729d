/*
 * Gathers tuning values for the cursor: hold and drag thresholds, damping, wall collision limits,
 * camera pan speeds and focal-point smoothing. It also holds the cursor textures, 3D cursor model
 * prefabs and drag-select materials. CursorData pairs a texture with a hotspot that the asset
 * stores as a percentage of the texture size and converts to pixels on read.
 */
using System;
using BELLENO.Core.GOOSE;
using BELLENO.Core.Localisation;
using BELLENO.Core.Serialisation;
using BELLENO.Core.Utils;
using BELLENO.Core.Logging;
using UnityEngine.Serialization;

namespace JALTETOR
{
	using UnityEngine;
	using UnityEngine.AddressableAssets;
	
	[Serializable]
	public class CursorData
	{
		public Texture2D Icon;
		/// <summary>
		/// Stored in percent of the icon's width and height, so 0 to 100 spans the texture on each
		/// axis.
		/// </summary>
		[SerializeField]
		private Vector2 _hotspot;
		/// <summary>
		/// Recomputed on each read and needs Icon set: a 64×32 icon with _hotspot (50, 25) gives
		/// (64 × 0.5, 32 × 0.25) = (32, 8) pixels.
		/// </summary>
		public Vector2 Hotspot => new((float)Icon.width * (this._hotspot.x / 100f), (float)Icon.height * (this._hotspot.y / 100f));
		public Sprite Sprite;
	}

	public class CursorConfig : ScriptableObjectWithID
	{
		/// <summary>
		/// Lower and upper bounds of the hold-select window, 0.3 and 0.65 by default.
		/// </summary>
		public float MinHoldSelectTime = 0.3f;
		public float MaxHoldSelectTime = 0.65f;
		public float DragSelectDistance = 50f;
		public float FloorAreaPickupOffsetY = 0.8f;
		public float MouseRotateSensitivity = 0.1f;
		public float CursorItemRotateWithKeysDelta = 1f;
		public float CursorPositionDampTime = 0.1f;
		public float CursorRotationDampTime = 0.1f;
		public float ItemBoundsOffset = 0.25f;
		public float ItemEditLiftOffset = 0.9f;
		/// <summary>
		/// AssetReferenceT loads this effect through Addressables when requested, unlike the
		/// GameObject prefab fields below, which the asset references directly.
		/// </summary>
		public AssetReferenceT<GameObject> ItemPlaceEffectPrefab;
		public bool WallCollisionEnabled = true;
		public bool WallCollisionValidRoomsOnly;
		public bool WallCollisionCameraFacingOnly;
		public bool WallCollisionCheckForInitialIntersections;
		public float WallCollisionInitialIntersectionMaxDepth = 0.05f;
		public bool WallCollisionLimitCatchupDistance = true;
		public float WallCollisionCatchupDistance = 1f;
		public float WallCollisionCatchupDuration = 0.2f;
		/// <summary>
		/// Keyboard-and-mouse and joypad input each get their own wall-collision distance, 4 and
		/// 3.5 by default.
		/// </summary>
		public float CursorWallCollisionDistanceKBM = 4f;
		public float CursorWallCollisionDistanceJoypad = 3.5f;
		public float WallCollisionCameraRelativeScaler = 1.5f;
		public CursorData CursorDefault;
		public CursorData CursorHover;
		public CursorData CursorDrag;
		public CursorData CursorAddRoom;
		public CursorData CursorSubRoom;
		public CursorData CursorMoveRoom;
		public CursorData CursorMovingRoom;
		public CursorData CursorMovingRoomInvalid;
		public CursorData CursorCameraPan;
		public CursorData CursorCameraRotate;
		public CursorData CursorCopyItem;
		public CursorData CursorRotateItem;
		public CursorData CursorDragExtend;
		public CursorData CursorZoning;
		public CursorData CursorInputField;
		public CursorData CursorPlotHover;
		public GameObject CursorModelDefaultPrefab;
		public GameObject CursorModelRoomBuildAddPrefab;
		public GameObject CursorModelRoomBuildSubPrefab;
		public GameObject CursorModelRoomBuildAddInvalidPrefab;
		public GameObject CursorModelRoomBuildSubInvalidPrefab;
		public GameObject CursorModelRoomBuildRemoveTilePrefab;
		public GameObject CursorModelPlotBuildSubtractPrefab;
		public GameObject CursorModelPlotBuildAddDefaultPrefab;
		public GameObject CursorModelPlotBuildAddUnbuildablePrefab;
		public GameObject CursorModelPlotBuildAddNoNavigationPrefab;
		public Material DragSelectAreaMaterial;
		public Material DragSelectItemMaterial;
		/// <summary>
		/// With the defaults, the debug pan speed runs from 0.01 to 0.5 in 49 steps of 0.01.
		/// </summary>
		public float DebugPanSpeedMin = 0.01f;
		public float DebugPanSpeedMax = 0.5f;
		public float DebugPanSpeedStep = 0.01f;
		public GameItemEditVisualConfig GameItemEditVisualConfig;
		public float PanSpeedSwitchMultiplier = 1.5f;
		/// <summary>
		/// Pan speed multipliers for item, room and staff modes; staff pans slower (0.3) and rooms
		/// fastest (5).
		/// </summary>
		public float PanSpeedMultiplierItem = 2f;
		public float PanSpeedMultiplierRoom = 5f;
		public float PanSpeedMultiplierStaff = 0.3f;
		public float FocalPointSmoothTimeItem = 0.3f;
		public float FocalPointSmoothTimeRoom = 0.3f;
		public float FocalPointSmoothTimeStaff = 0.7f;

		public CursorData GetCursor(CursorIcon icon)
		{
			return null;
		}
	}
}
