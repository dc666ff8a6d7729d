/*
 * Drives a top-down camera once per frame. Update first turns the input manager's controls into
 * target zoom, yaw and pitch, then UpdateTransform damps those targets and places the camera at
 * the focal point plus an offset that depends on pitch and zoom, and finally runs the registered
 * post-process effects. Target and current pairs hold the shared state: zoom, rotation and focal
 * point, plus a zoom-out countdown that SetFocalPoint and zoom input both restart. Overview-map
 * mode is entered by zooming below a threshold in third person or through SetOverview, and each
 * change is reported through OnOverviewMapChanged.
 */
using System;
using System.Collections.Generic;
using BELLENO.Core.Input;
using BELLENO.Core.Rendering.Camera;
using UnityEngine;
using UnityEngine.Rendering;
using UnityEngine.Rendering.Universal;

namespace JALTETOR
{
    public partial class TopDownCameraLogic : CameraLogic
    {
        /// <summary>
        /// These static markers are shared by every instance, and each wraps one method body
        /// through Auto() so that method's time appears under its own name in the Unity Profiler.
        /// </summary>
        private static Unity.Profiling.ProfilerMarker _TopDownCameraLogic_Update_Marker = new Unity.Profiling.ProfilerMarker("TopDownCameraLogic.Update");

        private static Unity.Profiling.ProfilerMarker _TopDownCameraLogic_UpdateInput_Marker = new Unity.Profiling.ProfilerMarker("TopDownCameraLogic.UpdateInput");

        private static Unity.Profiling.ProfilerMarker _TopDownCameraLogic_UpdateTransform_Marker = new Unity.Profiling.ProfilerMarker("TopDownCameraLogic.UpdateTransform");

        private static Unity.Profiling.ProfilerMarker _TopDownCameraLogic_ApplyPostProcessEffects_Marker = new Unity.Profiling.ProfilerMarker("TopDownCameraLogic.ApplyPostProcessEffects");

        /// <summary>
        /// Tuning values read throughout, such as zoom limits, base height, focal offsets, pitch
        /// speed and the camera offset vector.
        /// </summary>
        private readonly TopDownCameraLogicConfig Config;

        /// <summary>
        /// The camera type stored here picks the branches in SetFocalPoint, UpdateInput,
        /// UpdateTransform, the pitch limits and SetOverview.
        /// </summary>
        private readonly LocalPreferences LocalPreferences;

        /// <summary>
        /// Resolved lazily from Container; while it stays null, UpdateInput skips all zoom, yaw and
        /// pitch handling.
        /// </summary>
        private InputManager _inputManager;

        private InputActions InputActions;

        private float _currentZoomScalarVelocity;

        /// <summary>
        /// Yaw input writes this target, and UpdateTransform eases _currentRotation toward it with
        /// SmoothDampAngle, which keeps _currentRotationVelocity as its running state.
        /// </summary>
        private float _targetRotation;

        private float _currentRotation;

        private float _currentRotationVelocity;

        /// <summary>
        /// Pitch limits in this class are negative, from about -1.57 up to -0.21, and third-person
        /// auto-rotation keeps this value near -PI/2.
        /// </summary>
        private float _currentPitch;

        /// <summary>
        /// The rotating flags stay true between the Started and Ended events, and the timing fields
        /// count seconds held to ramp rotation speed.
        /// </summary>
        private bool _rotatingPitch;

        private bool _rotatingYaw;

        private float _timeRotatingYaw;

        private float _timeRotatingPitch;

        /// <summary>
        /// Zoom input scales this value, the configured range clamps it, and in third person it has
        /// a floor of 0.35 unless the overview map is entered.
        /// </summary>
        public float TargetZoomScalar { get; set; }

        public bool PreventScrollWheelZoomWithModifers { get; set; }

        /// <summary>
        /// SetFocalPoint sets this point, and UpdateTransform clamps its height and copies it into
        /// _currentFocalPoint every frame.
        /// </summary>
        private Vector3 _targetFocalPoint;

        /// <summary>
        /// In third person this blocks SetFocalPoint and every pitch change in UpdateInput.
        /// </summary>
        public bool FocusLocked { get; set; }
        
        private Vector3 _currentFocalPoint;

        private Vector3 _currentFocalPointVelocity;
        
        /// <summary>
        /// The configured focal Y offset plus the extra yOffset passed to SetFocalPoint.
        /// </summary>
        private float _focalYOffset;
        
        private Vector3 _initialFocalPoint;

        public Vector3 InitialFocalPoint => _initialFocalPoint;

        private float _initialRotation;

        private Vector3 _worldLocationOnGrab;

        private bool _isGrabbing;

        private float _postGrabVelocityMagn;

        private float _postGrabVelocityMagnPrev;

        private Vector3 _postGrabVelocityDirection;

        public Transform TrackedObject { get; private set; }

        /// <summary>
        /// ApplyPostProcessEffects updates these effects in the order they were added.
        /// </summary>
        private List<CameraPostProcessEffect> _cameraEffects = new List<CameraPostProcessEffect>();

        public bool CameraShakeActive { get; private set; }
        
        private bool _panningOverriden;
        
        private float _focalPointSmoothTimeMultiplier;
        
        private float _rotationSpeedMultiplier;

        private float _maxZoomLerp;

        public float CurrentZoomScalar { get; private set; }

        public float CurrentRotation => _currentRotation;

        /// <summary>
        /// Countdown in seconds. SetFocalPoint sets it to TimeBeforeZoomingOut and zoom input sets
        /// it to 0.5; once it reaches zero under SmoothFollow, the target zoom eases toward
        /// MinZoomScalar.
        /// </summary>
        private float _timeZoomingOut;

        public float CurrentPitch => _currentPitch;

        public Vector3 CurrentFocalPoint => _currentFocalPoint;

        public bool IsOverviewMapActive { get; private set; }

        /// <summary>
        /// Raised from SetOverview, and also from UpdateInput on every third-person frame with zoom
        /// input, even when the flag is unchanged.
        /// </summary>
        public Action<bool> OnOverviewMapChanged;

        private PlotHeightSampler _plotHeightSampler;

        public void SetInputActions(InputActions inputActions)
        {
            InputActions = inputActions;
        }

        private static float _firstPersonCameraOffset; // now unused

        private static float _firstPersonRotationRate; // now unused

        private static float _firstPersonNearClip; // now unused

        private float _firstPersonCurrentRotationVelocity; // now unused

        /// <summary>
        /// While true, SetOverview returns at once, so the overview state cannot be changed through
        /// it.
        /// </summary>
        private bool _forceOverviewEnabled;

        private ScreenSpaceAmbientOcclusion _screenSpaceAmbientOcclusion;

        public override void SetPostProcessingVolume(VolumeProfile profile) {}

        public void Reset()
        {
            Reset(Config.InitialZoomScalar, Config.InitialRotation, Config.InitialPitch);
        }

        /// <summary>
        /// Snaps current zoom and rotation to the given values and zeroes their velocities. The
        /// focal point is copied from _targetFocalPoint, so call SetFocalPoint first if the point
        /// should change too.
        /// </summary>
        public void Reset(float zoom, float rotation, float pitch)
        {
            TargetZoomScalar = zoom;
            CurrentZoomScalar = zoom;
            _targetRotation = rotation;
            _currentRotation = rotation;
            _currentRotationVelocity = 0.0f;
            _currentPitch = pitch;
            _currentFocalPoint = _targetFocalPoint;
            _currentFocalPointVelocity = Vector3.zero;
        }

        /// <summary>
        /// Outside third person this clears forced overview. In third person with FocusLocked the
        /// whole call is ignored, including the zoom-out timer reset.
        /// </summary>
        public void SetFocalPoint(Vector3 focalPoint, bool snap, float yOffset = 0.0f)
        {
            if (LocalPreferences.CameraControl.CameraType != CameraType.ThirdPerson)
            {
                DisableForceOverview();
            }
            else if (FocusLocked)
            {
                return;
            }

            _targetFocalPoint = focalPoint;
            _timeZoomingOut = Config.TimeBeforeZoomingOut;

            _focalYOffset = Config.CameraFocalPointYOffset.Value;
            _focalYOffset += yOffset;

            if (snap)
            {
                // Only x and z come from focalPoint. For example, with ClampInfluntToZeroLayer on
                // and focalPoint.y = 1, the current height becomes 2; otherwise it is base height
                // plus the focal offset plus GetCurrentHeightMultiplier().
                _currentFocalPoint = new Vector3(focalPoint.x, Config.ClampInfluntToZeroLayer && focalPoint.y < 3.2f ? 2f : Config.CameraBaseHeight + _focalYOffset + GetCurrentHeightMultiplier(), focalPoint.z);
                _currentFocalPointVelocity = Vector3.zero;
            }
        }

        /// <summary>
        /// Runs SetFocalPoint for its timer and offset updates, then overwrites the current point
        /// with the raw position, skipping the height rules. This also happens when SetFocalPoint
        /// returned early because of FocusLocked.
        /// </summary>
        public void SetFocalPointHard(Vector3 focalPoint, bool snap, float yOffset = 0.0f)
        {
            SetFocalPoint(focalPoint, snap, yOffset);
            _currentFocalPoint = focalPoint;
            _currentFocalPointVelocity = Vector3.zero;
        }

        /// <summary>
        /// Only records values for InitialFocalPoint; the camera does not move.
        /// </summary>
        public void SetInitialFocalPoint(Vector3 focalPoint, float rotation)
        {
            _initialFocalPoint = focalPoint;
            _initialRotation = rotation;
        }

        /// <summary>
        /// Intersects the camera's forward ray with the y = 0 plane. For example, a camera at (0,
        /// 10, -10) looking 45 degrees down gets d of about 14.14 and the point (0, 0, 0). Unity's
        /// Raycast sets d to 0 for a parallel ray, which returns the camera position, and to a
        /// negative value for a ray pointing away, which gives a point behind the camera.
        /// </summary>
        private Vector3 GetInitialFocalPoint(Transform cameraTransform)
        {
            Ray ray = new Ray(cameraTransform.position, cameraTransform.forward);
            Plane xz = new Plane(Vector3.up, Vector3.zero);
            float d;
            Vector3 initialFocalPoint;

            xz.Raycast(ray, out d);
            initialFocalPoint = ray.GetPoint(d);

            return initialFocalPoint;
        }

        /// <summary>
        /// Leaves _initialRotation unchanged, unlike the overload below.
        /// </summary>
        public void SetInitialFocalPointOnly(Transform cameraTransform)
        {
            var initialFocalPoint = GetInitialFocalPoint(cameraTransform);

            _initialFocalPoint = initialFocalPoint;
        }

        public void SetInitialFocalPoint(Transform cameraTransform)
        {
            var initialFocalPoint = GetInitialFocalPoint(cameraTransform);

            _initialFocalPoint = initialFocalPoint;
            // The stored rotation is offset by PI from the current rotation.
            _initialRotation = _currentRotation - Mathf.PI;
        }

        /// <summary>
        /// Returns the target point, not the smoothed current one.
        /// </summary>
        public Vector3 GetFocalPoint()
        {
            return _targetFocalPoint;
        }

        /// <summary>
        /// Input runs first so this frame's zoom and rotation changes reach the transform in the
        /// same frame.
        /// </summary>
        public void Update()
        {
            using (_TopDownCameraLogic_Update_Marker.Auto())
            {
                UpdateInput();
                UpdateTransform();
            }
        }

        private void UpdateInput()
        {
            using (_TopDownCameraLogic_UpdateInput_Marker.Auto())
            {
                if (_inputManager == null)
                {
                    _inputManager = Container.TryResolve<InputManager>();
                }

                if (_inputManager != null)
                {
                    InputActions inputActions = _inputManager.Controls;

                    // Zoom
                    if (inputActions != null && !Mathf.Approximately(inputActions.Zoom, 0.0f) &&
                        (!PreventScrollWheelZoomWithModifers || (!inputActions.Ctrl && !inputActions.Alt)))
                    {
                        // Negative input multiplies by GetZoomMultiplier() and positive input
                        // divides by it, compounding every frame. With a multiplier of 1.25, two
                        // frames of negative input turn 1.0 into 1.5625.
                        TargetZoomScalar *= inputActions.Zoom < 0.0f ? GetZoomMultiplier() : 1.0f / GetZoomMultiplier();

                        // Can't exceed min and max zoom values based on ours config
                        GetMinAndMaxCameraHeight(out float minCameraHeight, out float maxCameraHeight);

                        float minZoomScalar = 0.0f;
                        float maxZoomScalar = 0.0f;
                        GetMinAndMaxZoomScalars(out minZoomScalar, out maxZoomScalar);

                        // Overview is cleared on every zoom frame and set again only when positive
                        // input leaves the target below 0.35. Negative input clamps the target at
                        // 0.35 and raises _maxZoomLerp only while it is at or below 0.1. That path
                        // skips the config clamp, so the target can sit below MinZoomScalar.
                        if (LocalPreferences.CameraControl.CameraType == CameraType.ThirdPerson)
                        {
                            IsOverviewMapActive = false;

                            if (TargetZoomScalar < 0.35f)
                            {
                                if (inputActions.Zoom < 0.0f)
                                {
                                    if (_maxZoomLerp <= 0.1f)
                                    {
                                        _maxZoomLerp += Time.unscaledDeltaTime * 0.5f;
                                    }
                                    TargetZoomScalar = 0.35f;
                                }
                                else
                                {
                                    _maxZoomLerp = 0.0f;
                                    IsOverviewMapActive = true;
                                }
                            }
                            else
                            {
                                // Above the 0.35 floor, _maxZoomLerp decays toward zero at 4 per
                                // second.
                                _maxZoomLerp = Mathf.MoveTowards(_maxZoomLerp, 0.0f, Time.unscaledDeltaTime * 4.0f);
                                TargetZoomScalar = Mathf.Clamp(TargetZoomScalar, minZoomScalar, maxZoomScalar);
                            }

                            OnOverviewMapChanged?.Invoke(IsOverviewMapActive);
                        }
                        else
                        {
                            TargetZoomScalar = Mathf.Clamp(TargetZoomScalar, minZoomScalar, maxZoomScalar);
                        }

                        // Holds off the SmoothFollow zoom-out for half a second after the last
                        // zoom input.
                        _timeZoomingOut = 0.5f;
                    }

                    // Rotate Yaw
                    float timeSmooth = 10.0f;

                    // Start and end events are checked before the held branch, so no rotation is
                    // applied on the frame a drag starts or ends.
                    if (inputActions != null && inputActions.StartedRotateCamera)
                    {
                        _rotatingYaw = true;
                        _timeRotatingYaw = 0.0f;
                    }
                    else if (inputActions != null && inputActions.EndedRotateCamera)
                    {
                        _rotatingYaw = false;
                        _timeRotatingYaw = 0.0f;
                    }
                    else if (inputActions != null && _rotatingYaw)
                    {
                        _timeRotatingYaw += Time.unscaledDeltaTime;
                        if (_timeRotatingYaw < timeSmooth)
                        {
                            timeSmooth = _timeRotatingYaw;
                        }
                        // Positive horizontal axis input decreases the target rotation.
                        _targetRotation -= inputActions.RotateCameraAxis.x * GetCurrentRotateSmoothRate() * timeSmooth;
                    }

                    if (!FocusLocked)
                    {
                        if (LocalPreferences.CameraControl.CameraType == CameraType.ThirdPerson)
                        {
                            // Pitch Auto Rotate
                            float pitchAngle = _currentPitch + Mathf.PI;
                            float thresholdMin = Mathf.PI * 0.25f;
                            float thresholdMax = Mathf.PI * 0.75f;
                            if (pitchAngle < thresholdMin || pitchAngle > thresholdMax)
                            {
                                _currentPitch += Config.CameraRotatePitchSpeed * Time.unscaledDeltaTime * 5.0f * Mathf.Sign(Mathf.PI * 0.5f - pitchAngle);
                            }

                            // Rotate Pitch
                            timeSmooth = 10.0f;

                            if (inputActions != null && inputActions.StartedRotateCameraPitch)
                            {
                                _rotatingPitch = true;
                                _timeRotatingPitch = 0.0f;
                            }
                            else if (inputActions != null && inputActions.EndedRotateCameraPitch)
                            {
                                _rotatingPitch = false;
                                _timeRotatingPitch = 0.0f;
                            }
                            else if (inputActions != null && _rotatingPitch)
                            {
                                _timeRotatingPitch += Time.unscaledDeltaTime;
                                if (_timeRotatingPitch < timeSmooth)
                                {
                                    timeSmooth = _timeRotatingPitch;
                                }
                                // Applied directly to the current pitch with no damping; negative
                                // vertical input raises the pitch.
                                _currentPitch += -inputActions.RotateCameraPitchAxis.y * GetCurrentRotateSmoothRatePitch() *
                                                timeSmooth;
                            }
                        }
                    }
                }
            }
        }

        private void UpdateTransform()
        {
            using (_TopDownCameraLogic_UpdateTransform_Marker.Auto())
            {
                // Uses Resolve rather than TryResolve, so the Container must supply
                // LocalPreferences every frame.
                LocalPreferences localPreferences = Container.Resolve<LocalPreferences>();

                _inputManager ??= Container.TryResolve<InputManager>();
                
                // Apply zoom and rotation damping
                _currentZoomScalarVelocity *= GetCurrentZoomDampRate();

                // Same height rule as the snap in SetFocalPoint: with the flag on, a target below
                // 3.2 is held at 2.
                _targetFocalPoint = new Vector3(_targetFocalPoint.x,
                    (Config.ClampInfluntToZeroLayer && _targetFocalPoint.y < 3.2f ? 2f : _targetFocalPoint.y),
                    _targetFocalPoint.z);
                
                // Moves 35% of the way from a base value toward the current focal height divided
                // by base height. The base is 1 in third person and otherwise base height plus the
                // focal offset. In third person, a focal height of twice the base gives 1.35,
                // which speeds zoom drift and lengthens rotation smoothing.
                float influenceFactor = Mathf.Lerp(LocalPreferences.CameraControl.CameraType != CameraType.ThirdPerson ? Config.CameraBaseHeight + _focalYOffset : 1f, _currentFocalPoint.y / Config.CameraBaseHeight, 0.35f);
                _currentZoomScalarVelocity *= influenceFactor;

                TargetZoomScalar += _currentZoomScalarVelocity * Time.unscaledDeltaTime;
                // SmoothDampAngle returns an angle, so subtracting the current rotation gives this
                // frame's step.
                float currentRotationVelocity = Mathf.SmoothDampAngle(_currentRotation, _targetRotation, ref _currentRotationVelocity,
                    0.1f * influenceFactor) - _currentRotation;
                _currentRotation += currentRotationVelocity;

                // This is copied before the zero floor and the SmoothFollow easing below, so those
                // adjustments show up in CurrentZoomScalar only on the next frame.
                CurrentZoomScalar = TargetZoomScalar;
                TargetZoomScalar = Mathf.Max(TargetZoomScalar, 0.0f);

                CameraBehaviour cameraBehaviour = localPreferences.GetCurrentCameraBehaviourPreference();

                // Under SmoothFollow both flags are true. The 0.5 per second reset always applies,
                // and the 0.95 per second ease is added once the timer runs out. With a delta of
                // 0.02, target 2 and min 1, the target becomes 1.981 and then 1.97119.
                bool resetZoom = cameraBehaviour == CameraBehaviour.SmoothFollow;
                bool smoothFollow = cameraBehaviour == CameraBehaviour.SmoothFollow;

                // The timer keeps decreasing below zero until something sets it again.
                _timeZoomingOut -= Time.unscaledDeltaTime;

                if (_timeZoomingOut <= 0.0f)
                {
                    if (smoothFollow)
                    {
                        const float timeSmooth = 0.95f;
                        TargetZoomScalar = Mathf.Lerp(TargetZoomScalar,
                            Config.MinZoomScalar, Time.unscaledDeltaTime * timeSmooth);
                    }
                }

                if (resetZoom)
                {
                    const float zoomOutResetRate = 0.5f;
                    TargetZoomScalar = Mathf.Lerp(TargetZoomScalar, Config.MinZoomScalar, Time.unscaledDeltaTime * zoomOutResetRate);
                }
                
                Vector3 offset = GetOffset();
                // The focal point follows the target with no smoothing in this method.
                _currentFocalPoint = _targetFocalPoint;
                cameraTransform.position = _currentFocalPoint + offset;

                SmoothFollow();

                // Faces from transform.position minus the offset toward the focal point plus the
                // offset, using transform.position as SmoothFollow left it.
                transform.rotation = Quaternion.LookRotation(((_currentFocalPoint + offset) - (transform.position - offset)) * 0.5f);

                // Adds the camera's current height less 4 to the offset's y. For example, focal y
                // 2, offset y 10 and camera y 12 give offset y 18 and a final camera height of 20.
                offset += Vector3.up * cameraTransform.position.y - Vector3.up * 4.0f;

                cameraTransform.position = _currentFocalPoint + offset;
                cameraTransform.rotation = transform.rotation;

                // Runs after the pose is final, so effects see this frame's transform.
                ApplyPostProcessEffects();

                CameraShakeActive = true;
            }
        }

        /// <summary>
        /// Scales CameraOffset by 1 + pitch × |CameraOffset| × ln(zoom) × OffsetMultiplier. At a
        /// zoom of 1 the log is 0, so the offset equals CameraOffset at any pitch. Without a
        /// Container a fixed vector is returned.
        /// </summary>
        private Vector3 GetOffset()
        {
            if (Container != null)
            {
                return Config.CameraOffset * (1.0f + _currentPitch * Config.CameraOffset.magnitude *
                                              Mathf.Log(CurrentZoomScalar) * Config.OffsetMultiplier);
            }
            else
            {
                return new Vector3(6f, 27f, -11f) * 0.56f;
            }
        }

        public override void Destroy()
        {
            base.Destroy();
        }

        /// <summary>
        /// Zoom 0.5 gives 3.5, and zooms of 1 or more give 6.5, because Lerp clamps its factor.
        /// </summary>
        public float GetZoomCorrectedPanSpeed()
        {
            return Mathf.Lerp(0.5f, 6.5f, CurrentZoomScalar);
        }

        /// <summary>
        /// Each accessor recomputes both limits from the current zoom and camera type.
        /// </summary>
        public float GetPitchMinAngle()
        {
            float pitchMinAngle;
            float pitchMaxAngle;
            GetMinAndMaxPitchAngles(out pitchMinAngle, out pitchMaxAngle);

            return pitchMinAngle;
        }

        public float GetPitchMaxAngle()
        {
            float pitchMinAngle;
            float pitchMaxAngle;
            GetMinAndMaxPitchAngles(out pitchMinAngle, out pitchMaxAngle);

            return pitchMaxAngle;
        }

        public void SetPitch(float pitchAngle)
        {
            // Converts radians to degrees and maps 90° to the minimum angle and 60° to the
            // maximum, clamped. For example, 75° gives the midpoint, and 45° clamps to the maximum
            // of -0.21.
            _currentPitch = Mathf.Lerp(GetPitchMinAngle(), GetPitchMaxAngle(), Mathf.InverseLerp(90.0f, 60.0f, pitchAngle * 180.0f / Mathf.PI));
        }

        /// <summary>
        /// Only stores the transform; SetOverview is the caller in this class.
        /// </summary>
        public void TrackObject(Transform objectToTrack)
        {
            TrackedObject = objectToTrack;
        }

        private void ApplyPostProcessEffects()
        {
            using (_TopDownCameraLogic_ApplyPostProcessEffects_Marker.Auto())
            {
                // Calculate camera effect intensities
                foreach (CameraPostProcessEffect effect in _cameraEffects)
                {
                    // Effects update even when the profile is missing, because the null check
                    // comes after this loop.
                    effect.OnUpdate(this);
                }

                VolumeProfile profileShared = volume.profileRef;
                if (profileShared == null)
                {
                    return;
                }

                // Enable / Disable Chromatic Aberration
                ChromaticAberration chromaticAberration = null;
                profileShared.TryGet(out chromaticAberration);
                if (chromaticAberration != null)
                {
                    // Chromatic aberration is turned off every frame whenever the profile contains
                    // it.
                    chromaticAberration.active = false;
                }
            }
        }

        /// <summary>
        /// Builds the effect with its parameterless constructor and returns it so the caller can
        /// configure it or later pass it to RemovePostProcessEffect. Several effects of the same
        /// type may be added.
        /// </summary>
        public T AddPostProcessEffect<T>() where T : CameraPostProcessEffect, new()
        {
            T newEffect = new T();
            _cameraEffects.Add(newEffect);
            return newEffect;
        }

        public void RemovePostProcessEffect(CameraPostProcessEffect effect)
        {
            // Removes only the first matching entry and does nothing when the effect is absent.
            _cameraEffects.Remove(effect);
        }

        private void GetMinAndMaxPitchAngles(out float pitchMinAngle, out float pitchMaxAngle)
        {
            // The minimum rises as zoom goes from 0.5 to 7, clamped at both ends. At zoom 3.75 the
            // factor is 0.5, giving -0.825.
            pitchMinAngle = Mathf.Lerp(-1.04f, -0.61f,
                Mathf.InverseLerp(0.5f, 7.0f, CurrentZoomScalar));

            if (LocalPreferences != null && LocalPreferences.CameraControl.CameraType == CameraType.FirstPerson)
            {
                pitchMinAngle = // to look above horizon angle, use the largest negative angle
                    Mathf.Lerp(-1.570796f, -0.26f,
                        Mathf.InverseLerp(0.5f, 7.0f, CurrentZoomScalar));
            }

            pitchMaxAngle = -0.21f;
        }

        public void GetMinAndMaxZoomScalars(out float minZoomScalar, out float maxZoomScalar)
        {
            minZoomScalar = Config.MinZoomScalar;
            maxZoomScalar = Config.MaxZoomScalar;
        }

        private void GetMinAndMaxCameraHeight(out float minCameraHeight, out float maxCameraHeight)
        {
            minCameraHeight = Config.MinCameraHeight;
            maxCameraHeight = Config.MaxCameraHeight;
        }

        public void SetPanningOverriden(bool state)
        {
            _panningOverriden = state;
        }

        public void SetFocalPointSmoothTimeMultiplier(float multiplier)
        {
            _focalPointSmoothTimeMultiplier = multiplier;
        }

        public void CreateSaveData(ref CameraSaveData saveData)
        {
            CreateCameraSaveData(ref saveData);
        }

        public void RestoreFromSave(in CameraSaveData saveData)
        {
            RestoreCameraSaveData(saveData);
        }

        public void SetForceOverviewEnabled(bool enable)
        {
            _forceOverviewEnabled = enable;
            SetOverview(enable);
        }

        public bool CanEnableOverview()
        {
            // Only ToggleOverview checks this setting; SetOverview does not.
            return LocalPreferences.AccessibilityControl.CameraSetting.GetValue<AccessibilityCameraOverview>() ==
                   AccessibilityCameraOverview.Enabled;
        }

        public void ToggleOverview()
        {
            if (!CanEnableOverview())
            {
                return;
            }
            SetOverview(!IsOverviewMapActive);
        }

        /// <summary>
        /// Ignored while overview is forced or outside third person. Turning overview on zooms to
        /// MaxZoomScalar and tracks the first sub-board bounds trigger. Turning it off returns to
        /// DefaultZoomScalar and the hero. The event fires with the requested value even when
        /// nothing changed.
        /// </summary>
        public void SetOverview(bool set)
        {
            if (_forceOverviewEnabled)
            {
                return;
            }

            if (LocalPreferences.CameraControl.CameraType != CameraType.ThirdPerson)
            {
                return;
            }

            IsOverviewMapActive = set;

            Transform objectToTrack = HeroController.Instance.BaseControllerInterface.transform;
            if (IsOverviewMapActive)
            {
                TargetZoomScalar = Config.MaxZoomScalar;
                objectToTrack = BoardBoundsController.Instance.SubBoardBoundsTriggers[0].transform;
            }
            else
            {
                TargetZoomScalar = Config.DefaultZoomScalar;
            }

            TrackObject(objectToTrack);

            OnOverviewMapChanged?.Invoke(set);
        }

        private void ApplyAmbientOcclusion(float distance, float threshold)
        {
        }
    }
}
