/*
 * Holds tuning for a map camera as a ScriptableObjectWithID asset: start pitch, rotation and focal
 * point, which mouse buttons pan and rotate, speeds, smoothing times and limits for pan, zoom,
 * pitch and rotation, and projection, shadow and reflection values. It has no methods; every
 * setting is a public field with a default.
 */
using BELLENO.Core.Serialisation;
using UnityEngine;

namespace JALTETOR
{
    public class MetaMapCameraLogicConfig : ScriptableObjectWithID
    {
        /// <summary>
        /// InitialPitch of 45 equals PitchMinAngle below, so the default start pitch sits at the
        /// bottom of the 45 to 55 range.
        /// </summary>
        [Header("Focal point")]
        public float InitialPitch = 45.0f;
        public float InitialRotation = 0.0f;
        public Vector3 InitialFocalPoint = Vector3.zero;

        [Header("Panning and zooming")]
        public BELLENO.Core.Input.MouseButton PanMouseButton = BELLENO.Core.Input.MouseButton.Left;
        public BELLENO.Core.Input.MouseButton RotateMouseButton = BELLENO.Core.Input.MouseButton.Middle;

        public float PanSpeed = 12.6f;
        public float FocusInterpRate = 16.0f;
        public float ZoomedFocusInterpRate = 16.0f;

        public float ZoomSpeed = 1.0f;
        public float ZoomSmoothTime = 0.1f;
        /// <summary>
        /// The default zoom range is 0 to 4, and InitialZoomLevel 1 lies inside it.
        /// </summary>
        public float MinZoomLevel = 0.0f;
        public float MaxZoomLevel = 4.0f;
        public float InitialZoomLevel = 1.0f;

        [Header("Pitch")]
        public float PitchSpeedUsingMouseDrag = 0.25f;

        public float PitchMinAngle = 45.0f;
        public float PitchMaxAngle = 55.0f;
        public float PitchResetRate = 6.0f;

        [Header("Rotation")]
        public float MouseRotatePitchYawAngle = 30.0f; // angle of 2D direction vector for mouse rotation around group as if rotating on a horizonal plane at pitch angle.
        public float MouseRotateAxisTime = 1.0f;
        public float RotateSpeedUsingMouseDrag = 0.75f;

        public bool AllowCursorKeyRotation = true;
        public float CursorKeyRotateYawSpeed = 80.0f;
        public float CursorKeyRotatePitchSpeed = 80.0f;

        public bool InvertPitch = false;
        public bool InvertRotation = false;

        public float PitchSensitivity = -0.1f;
        public float RotateSensitivity = -0.2f;

        public float RotationSmoothTime = 0.25f;
        public float RotationSmoothTimeWhileUsingMouseRotation = 0.0f;

        public int ScrollRegionSizePixels = 0;

        /// <summary>
        /// AnimationCurve.Constant(0, 1, 0) gives a flat curve over 0 to 1 that evaluates to 0
        /// everywhere.
        /// </summary>
        [Header("Other")]
        public AnimationCurve PitchOffsetAtZoomLevel = AnimationCurve.Constant(0.0f, 1.0f, 0.0f);

        // camera properties
        [Header("Camera properties")]
        public float FOV = 30.0f;
        public float NearPlace = 0.1f;
        public float FarPlace = 200.0f;
        /// <summary>
        /// -1 sets every bit of the mask, so all layers are included by default.
        /// </summary>
        public LayerMask CullingMask = -1;

        public float MaxDynamicShadowDistance = 50.0f;
        public float DynamicShadowDistanceBias = 0.2f;
        public float AmbientOcclusionHeightThreshold = 20.0f;

        // reflection probe
        public LayerMask ReflectionCullingMask = -1;
        public float ReflectionPlaneOffset = 0.1f;
        public bool ReflectionReflectSkybox = false;
        public float ReflectionRenderScale = 0.25f;

    }
}
