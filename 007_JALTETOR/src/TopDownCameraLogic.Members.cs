using UnityEngine;
using UnityEngine.Rendering;

namespace JALTETOR
{
    public partial class TopDownCameraLogic
    {
        /// <summary> Where the camera logic looks up the game's services (input, preferences). </summary>
        private ServiceLocator Container => ServiceLocator.Instance;

        /// <summary> The rig the camera hangs from; it looks at the focal point. </summary>
        private Transform transform;

        /// <summary> The camera itself, placed at the focal point plus the offset. </summary>
        private Transform cameraTransform;

        /// <summary> The post-processing volume the camera effects write to. </summary>
        private Volume volume;

        private void DisableForceOverview()
        {
            _forceOverviewEnabled = false;
        }

        /// <summary> Extra focal height at the current zoom: from MinCameraHeight at zoom 0 to MaxCameraHeight at zoom 1. </summary>
        private float GetCurrentHeightMultiplier()
        {
            return Mathf.Lerp(Config.MinCameraHeight, Config.MaxCameraHeight, CurrentZoomScalar);
        }

        /// <summary> The factor one zoom notch scales the target zoom by. </summary>
        private float GetZoomMultiplier()
        {
            return 1.0f + Config.ZoomSpeed;
        }

        private float GetCurrentRotateSmoothRate()
        {
            return Config.CursorKeyRotateYawSpeed * Config.RotateSensitivity;
        }

        private float GetCurrentRotateSmoothRatePitch()
        {
            return Config.CameraRotatePitchSpeed * Config.PitchSensitivity;
        }

        /// <summary> The share of the zoom velocity kept each frame. </summary>
        private float GetCurrentZoomDampRate()
        {
            return Config.ZoomScalarSmoothTime > 0.0f ? Mathf.Clamp01(1.0f - Time.unscaledDeltaTime / Config.ZoomScalarSmoothTime) : 0.0f;
        }

        /// <summary> Moves the focus target onto the tracked object, when there is one. </summary>
        private void SmoothFollow()
        {
            if (TrackedObject != null)
            {
                _targetFocalPoint = TrackedObject.position;
            }
        }

        private void CreateCameraSaveData(ref CameraSaveData saveData)
        {
            saveData.Focal = _currentFocalPoint;
            saveData.Pitch = _currentPitch;
            saveData.Rotation = _currentRotation;
            saveData.Zoom = TargetZoomScalar;
        }

        private void RestoreCameraSaveData(in CameraSaveData saveData)
        {
            _targetFocalPoint = saveData.Focal;
            Reset(saveData.Zoom, saveData.Rotation, saveData.Pitch);
        }
    }
}
