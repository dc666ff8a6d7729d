/*
 * Serialised top-down camera settings stored as a ScriptableObjectWithID asset: mouse buttons,
 * pan, zoom, rotation and pitch speeds, limits, smoothing times, zoom heights, rendering values
 * and per-platform zoom caps. Nearly all members are public fields that Unity serialises and other
 * code reads, and the class holds no logic beyond a few accessors. The four public sensitivity
 * getters, their private helper and HeightAtFurthestZoom each return zero as written, so callers
 * get zero from every one of them.
 */
using System;
using BELLENO.Core.Input;
using BELLENO.Core.Serialisation;
using UnityEngine;

namespace JALTETOR;

public class TopDownCameraLogicConfig : ScriptableObjectWithID
{
	/// <summary>
	/// Marked Serializable so Unity can store the PlatformCameraOverrides array of these entries
	/// inside the asset; each entry pairs one RuntimePlatform value with a MaxZoomHeight.
	/// </summary>
	[Serializable]
	public struct PlatformCameraSetting
	{
		public RuntimePlatform Platform;

		public float MaxZoomHeight;
	}

	public MouseButton PanMouseButton;

	public MouseButton RotateMouseButton;

	public float PanSpeed;

	public float PanMovedThreshold;

	public float PanMovedThresholdShake;

	public float PanSpeedMinZoomMultiplier;

	public float PanSpeedMaxZoomMultiplier;

	public float ZoomSpeed;

	public float RotateSpeedUsingMouseDrag;

	public float PitchSpeedUsingMouseDrag;

	public float PitchMinAngle;

	public float PitchMaxAngle;

	public float PitchResetRate;

	public float MouseRotatePitchYawAngle;

	public float MouseRotateAxisTime;

	public bool AllowCursorKeyRotation;

	public float CursorKeyRotateYawSpeed;

	public float CursorKeyRotatePitchSpeed;

	public bool InvertPitch;

	public bool InvertRotation;

	public float PitchSensitivity;

	public float RotateSensitivity;

	public int ScrollRegionSizePixels;

	public float FOV;

	public float NearPlace;

	public float FarPlace;

	public Vector3 InitialFocalPoint;

	public float YOffsetForTrackedTarget;

	public float InitialZoomScalar;

	public float MinZoomScalar;

	public float InitialRotation;

	public AnimationCurve PitchOffsetAtZoomLevel;

	public float HeightAtNearestZoom;

	/// <summary>
	/// Read-only property with no backing field, yielding zero; HeightAtFurthestZoomDefault is a
	/// separate serialised field it does not read.
	/// </summary>
	public float HeightAtFurthestZoom => 0f;

	public float HeightAtFurthestZoomDefault;

	public PlatformCameraSetting[] PlatformCameraOverrides;

	public float ZoomScalarSmoothTime;

	public float RotationSmoothTime;

	public float RotationSmoothTimeWhileUsingMouseRotation;

	public float FocalPointSmoothTime;

	public float FocalPointSmoothTimeWhileGrabbing;

	public float FocalPointYUpSmoothTime;

	public float FocalPointYDownSmoothTime;

	public float PostGrabVelocityStartMagn;

	public float PostGrabVelocityStopMagn;

	public float PostGrabVelocityMagnMax;

	public float PostGrabVelocityDampingTime;

	/// <summary>
	/// A LayerMask is a bit field over Unity's 32 layers, one bit per layer, so a mask of 9 selects
	/// layers 0 and 3.
	/// </summary>
	public LayerMask CullingMask;

	public float MaxDynamicShadowDistance;

	public float DynamicShadowDistanceBias;

	public float AmbientOcclusionHeightThreshold;

	public float MaxZoomHeightScale;

	public float MaxZoomLerpInSpeed;

	public float MaxZoomLerpOutSpeed;

	public float OverviewMapTriggerTime;

	public int PlotHeightSampleCount;

	public float PlotHeightSampleRadius;

	public float MinPanSensitivity;

	public float MaxPanSensitivity;

	public float MinPitchSensitivity;

	public float MaxPitchSensitivity;

	public float MinRotateSensitivity;

	public float MaxRotateSensitivity;

	public float MinZoomSensitivity;

	public float MaxZoomSensitivity;

	/// <summary>
	/// Takes no arguments and reads no field; it returns zero regardless of the MinPanSensitivity
	/// and MaxPanSensitivity values.
	/// </summary>
	public float GetPanSensitivity()
	{
		return 0f;
	}

	public float GetPitchSensitivity()
	{
		return 0f;
	}

	public float GetRotateSensitivity()
	{
		return 0f;
	}

	public float GetZoomSensitivity()
	{
		return 0f;
	}

	/// <summary>
	/// None of the getters above call it; it ignores its sensitivity, min and max arguments and
	/// returns zero.
	/// </summary>
	private float GetSensitivity(float sensitivity, float min, float max)
	{
		return 0f;
	}
	/// <summary> Height above the ground of the focal point at the base zoom. </summary>
	public float CameraBaseHeight;

	/// <summary> Added to the focal point's height whenever a new focal point is set. </summary>
	public FloatAsset CameraFocalPointYOffset;

	/// <summary> When set, a focal point below the first floor is held at ground height. </summary>
	public bool ClampInfluntToZeroLayer;

	public Vector3 CameraOffset;

	public float OffsetMultiplier;

	public float CameraRotatePitchSpeed;

	public float DefaultZoomScalar;

	public float MaxZoomScalar;

	public float InitialPitch;

	public float MinCameraHeight;

	public float MaxCameraHeight;

	/// <summary> Seconds after the focus moves before the camera starts zooming out. </summary>
	public float TimeBeforeZoomingOut;

	/// <summary> The camera rig used while a cutscene plays. </summary>
	public GameObject cutscenePrefab;
}
