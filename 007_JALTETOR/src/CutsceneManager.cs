/*
 * Runs the intro cutscene as a state machine that advances one step per OnUpdate call. It waits
 * until loading has stayed finished for a few frames, then plays the intro definition's camera
 * cuts one by one on a spawned cutscene camera, each followed by a short pause, and starts each
 * cut's ambience and dialogue audio once its effects have loaded. After the last cut, or on a
 * skip, it re-enables the game camera and cursor and fades the black overlay out before going idle
 * in InGame. The current cut, elapsed time and cut length are shared by the per-state update
 * methods, and a save keeps only whether the intro has played.
 */
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using BELLENO.Core;
using BELLENO.Core.Audio;
using BELLENO.Core.Input;
using UnityEngine;
using UnityEngine.UI;
using static BELLENO.Core.Audio.AudioPublic;

namespace JALTETOR;

public class CutsceneManager : IGameSystemUpdate
{        
    /// <summary>
    /// States run in the declared order, except that PauseAfterCut loops back to
    /// PrepareForNextCameraCut until no cut is left, and a skip jumps from InCameraCut straight to
    /// PrepareForGame.
    /// </summary>
    public enum CutsceneState
    {
        WaitForLoadToFinish,
        PrepareForNextCameraCut,
        InCameraCut,
        PauseAfterCut,
        PrepareForGame,
        FadeToGame,
        InGame
    }
        
    public CutsceneState State { get; private set; }

    /// <summary>
    /// True for every state from PrepareForNextCameraCut through FadeToGame, and false while
    /// waiting for loading or once gameplay has started.
    /// </summary>
    public bool IsInCutscene => (State is not CutsceneState.WaitForLoadToFinish and not CutsceneState.InGame);

    private CursorManager _cursorManager;
    private Camera _gameCamera;

    private CutsceneDefinition _introCutsceneDefinition;
    private bool _hasPlayedIntro;

    /// <summary>
    /// Reused as the output buffer of CalculateFrustumCorners in ApplyShadowDistance, so no new
    /// array is created for each cut.
    /// </summary>
    private readonly Vector3[] _frustumCorners = new Vector3[4];
    /// <summary>
    /// When set, the end of the fade swaps _tempCutsceneDefinition in as the intro definition and
    /// clears these editing fields.
    /// </summary>
    private bool _editingCustomCutscene;
    private CutsceneDefinition _tempCutsceneDefinition;
    private CutsceneDefinition.CameraCut _tempCut;
    private int _cameraTransformCount;

    /// <summary>
    /// Overlay alpha lost per second; at 2, a fully opaque overlay (alpha 1) clears in 0.5 seconds.
    /// </summary>
    public static float kCutsceneFadeSpeed = 2f;
    /// <summary>
    /// Seconds to hold on a finished cut's final framing before the next cut is prepared.
    /// </summary>
    public static float kCutscenePauseLength = 0.5f;

    /// <summary>
    /// Consecutive frames that loading must report as finished before the first cut is prepared.
    /// </summary>
    public static int kWaitForLoadingFrames = 10;

    public static string kCutsceneCameraName = "CutsceneCamera";
    
    //
    //  In-Game Cutscene
    //
    
    private CanvasGroup _fadeToBlackCanvasGroup;

    private Camera _cutsceneCamera;
    private GameObject _cutsceneCameraGameObject;
    private CutsceneDefinition.CameraCut _currentCut;
    /// <summary>
    /// Counts consecutive finished-loading frames; any frame with active loading resets it to 0.
    /// </summary>
    private int _numFramesWaitedForLoad;
    /// <summary>
    /// Shared by InCameraCut and PauseAfterCut: it is reset to 0 for each cut and keeps running
    /// through the pause that follows it.
    /// </summary>
    private float _elapsedTime;
    private float _cutLength;
    private AudioEmitter _audioEmitter;
    private AudioEmitter _ambienceAudioEmitter;

    /// <summary>
    /// Each release is null-guarded, so this can be called whether or not a cutscene was ever set
    /// up; both audio emitters stop without a fade.
    /// </summary>
    public void Destroy()
    {
        if (_tempCutsceneDefinition != null)
        {
            Object.Destroy(_tempCutsceneDefinition);
        }

        if (_cutsceneCameraGameObject != null)
        {
            Object.Destroy(_cutsceneCameraGameObject);
        }

        if (_audioEmitter != null)
        {
            _audioEmitter.StopAndDestroy(_audioEmitter.layer.EndNoFade);
        }

        if (_ambienceAudioEmitter != null)
        {
            _ambienceAudioEmitter.StopAndDestroy(_ambienceAudioEmitter.layer.EndNoFade);
        }
    }

    /// <summary>
    /// Only the intro-played flag is persisted.
    /// </summary>
    public CutsceneManagerSaveData Save()
    {
        CutsceneManagerSaveData saveData;
        saveData.HasPlayedIntro = _hasPlayedIntro;
        return saveData;
    }

    public void RestoreFromSave(in CutsceneManagerSaveData saveData)
    {
        _hasPlayedIntro = saveData.HasPlayedIntro;
    }

    /// <summary>
    /// Setting the current state again is a no-op, so only real transitions are logged.
    /// </summary>
    private void ChangeState(CutsceneState newState)
    {
        if (newState != State)
        {
            Debug.Log($"{GetType().Name}: changing state from {State} to {newState}");
            State = newState;
        }
    }
        
    /// <summary>
    /// InGame does nothing, so once the fade has finished the manager stays idle.
    /// </summary>
    public void OnUpdate()
    {
        switch (State)
        {
            case CutsceneState.WaitForLoadToFinish:
                UpdateWaitForLoadingToFinish();
                break;
            case CutsceneState.PrepareForNextCameraCut:
                UpdatePrepareForNextCameraCut();
                break;
            case CutsceneState.InCameraCut:
                UpdateInCameraCut();
                break;
            case CutsceneState.PauseAfterCut:
                UpdatePauseAfterCut();
                break;
            case CutsceneState.PrepareForGame:
                UpdatePrepareForGame();
                break;
            case CutsceneState.FadeToGame:
                UpdateFadeToGame();
                break;
            case CutsceneState.InGame:
                break;
        }
    }

    private void UpdateWaitForLoadingToFinish()
    {
        // Wait until the entire loading process has completed
        if (!LongLoadingIndicator.GetCurrentLoadingStatus(out LongLoadingIndicator.LoadingStatus loadingStatus) ||
            loadingStatus == LongLoadingIndicator.LoadingStatus.NotActive ||
            loadingStatus == LongLoadingIndicator.LoadingStatus.Idle)
        {
            // If loading has completed (Idle or NotActive states), do a few more frames of delay before actually starting the cutscene
            // (this helps ensure that the loading indicator is actually finished, not just waiting for a follow-on load operation)
            _numFramesWaitedForLoad += 1;
            // With kWaitForLoadingFrames at 10, ten finished frames in a row are needed. A single
            // busy frame in between starts the count again from zero.
            if (_numFramesWaitedForLoad >= kWaitForLoadingFrames)
            {
                ChangeState(CutsceneState.PrepareForNextCameraCut);
            }
        }
        else
        {
            // If loading isn't complete, reset the frame counter and keep waiting
            _numFramesWaitedForLoad = 0;
        }
    }

    /// <summary>
    /// The state is set to InCameraCut before the audio coroutine starts, so its InCameraCut check
    /// passes even if it finishes without waiting. Any layers from the previous cut are ended
    /// first.
    /// </summary>
    private void UpdatePrepareForNextCameraCut()
    {
        _currentCut = GetNextCut();

        // No more cuts to play so move on to the game
        if (_currentCut == null)
        {
            ChangeState(CutsceneState.PrepareForGame);
            return;
        }

        // Setup the cut
        _cutLength = _currentCut.length;
        _elapsedTime = 0f;
        ApplyCameraSettings(_currentCut);

        // Stop the current audio
        _audioEmitter.layer.End();
        _ambienceAudioEmitter.layer.End();

        // Start the cut's audio after a short delay to ensure ambience ends first
        _audioEmitter.transformToFollow = _cutsceneCamera.transform;

        ChangeState(CutsceneState.InCameraCut);
        _coroutineWaitForAudioLoad = Coroutines.Start(WaitForAudioToLoad());
    }

    /// <summary>
    /// Handle of the audio coroutine for the most recently prepared cut.
    /// </summary>
    private Coroutine _coroutineWaitForAudioLoad;

    /// <summary>
    /// Yields one frame at a time while any valid effect of the current cut is still loading its
    /// audio, checking the effects in order. Ambience is played with design variable CutsceneState
    /// 0, and dialogue with 1.
    /// </summary>
    private IEnumerator WaitForAudioToLoad()
    {
        foreach (var especialEffect in _currentCut.effects)
        {
            if (especialEffect.isValid)
            {
                while (especialEffect.isAudioLoading)
                {
                    yield return null;
                }
            }
        }

        // If the cut was skipped or ended during the wait, none of its audio is started.
        if (State != CutsceneState.InCameraCut)
        {
            yield break;
        }

        if (_currentCut.shouldPlayAmbience)
        {
            PublicLayer ambienceLayer = _ambienceAudioEmitter.CreateNewLayer();
            ambienceLayer.Clip(Clips.CutsceneAmbience).Play();
            ambienceLayer.ImmediateDesignVariable(DesignVariables.CutsceneState, 0, playback: Playback.ONCE);
        }

        if (_currentCut.hasAudio)
        {
            PublicLayer dialogueLayer = _audioEmitter.CreateNewLayer();
            // A single clip is added directly. Two or more are wrapped in a random clip group with
            // no-repeat shuffle playback.
            if (_currentCut.audioClips.Count > 1)
            {
                dialogueLayer =
                    dialogueLayer.RandomClipGroup(playback: Playback.NO_REPEAT_SHUFFLE);
            }

            foreach (var audioClip in _currentCut.audioClips)
            {
                // Each entry picks its localized clip or its plain clip, depending on its own
                // flag.
                dialogueLayer.Clip(audioClip.isLocalized ? audioClip.audioClipLocalized : audioClip.audioClip);
            }

            dialogueLayer.ImmediateDesignVariable(DesignVariables.CutsceneState, 1, playback: Playback.ONCE);
            dialogueLayer.Play();
        }
    }

    /// <summary>
    /// The fraction is elapsed/length. Static keeps both fractions at 0, so the camera holds
    /// startPos, startRotation and startTilt. PanToLeft moves from 0 to 1. PanToRight negates the
    /// fraction, so the unclamped lerp and slerp move away from the end: at -0.5 the position is
    /// startPos - 0.5*(endPos - startPos). DimensionalEscape runs the pan from 0 to 1 while the
    /// tilt goes from endTilt back to startTilt.
    /// </summary>
    private void UpdateInCameraCut()
    {
        CutsceneDefinition.CameraCut cut = _currentCut;

        // Set current pan/tilt depending on camera cut type
        float panFraction = 0f;
        float tiltFraction = 0f;

        switch (cut.type)
        {
            case CutsceneDefinition.CameraType.Static:
                break;
            case CutsceneDefinition.CameraType.PanToLeft:
                panFraction = _elapsedTime / _cutLength;
                break;
            case CutsceneDefinition.CameraType.PanToRight:
                panFraction = _elapsedTime / _cutLength;
                panFraction = (-1f * panFraction);
                break;
            case CutsceneDefinition.CameraType.DimensionalEscape:
                panFraction = _elapsedTime / _cutLength;
                tiltFraction = 1f - (_elapsedTime / _cutLength);
                break;
        }

        _cutsceneCamera.transform.position =
            Vector3.LerpUnclamped(cut.startPos, cut.endPos, panFraction);

        Quaternion pan = Quaternion.SlerpUnclamped(cut.startRotation, cut.endRotation, panFraction);
        // The tilt uses clamped Slerp, unlike the unclamped pan.
        Quaternion tilt = Quaternion.Slerp(cut.startTilt, cut.endTilt, tiltFraction);
        _cutsceneCamera.transform.rotation = pan * tilt;

        // Scale FOV with zoom
        float targetFov = Mathf.Lerp(cut.startFOV, cut.endFOV, Quadratic.Out(0f, 1f, panFraction));
        // Account for vertical FOV being fixed
        float aspect = _cutsceneCamera.aspect;
        // 2*atan(tan(fov/2)*aspect) turns targetFov into a horizontal angle, which is then scaled
        // by BaseCameraFieldOfView/aspect. For example, with targetFov 60 and aspect 16/9: tan 30°
        // ≈ 0.577, times 1.778 ≈ 1.026, atan ≈ 45.7°, doubled ≈ 91.5°.
        _cutsceneCamera.fieldOfView = IntGameState.BaseCameraFieldOfView / aspect * 2.0f *
                                      Mathf.Atan(Mathf.Tan(Mathf.Deg2Rad * targetFov / 2.0f) * aspect) * Mathf.Rad2Deg;

        // Update timer
        _elapsedTime += Time.deltaTime;
        // Time is advanced after this frame's pose is applied. For example, with a 4 s cut, the
        // cut ends on the first frame where elapsed passes 4 s. The camera then snaps to endPos
        // and endFOV.
        if ((_elapsedTime / _cutLength) > 1.0f)
        {
            _cutsceneCamera.transform.position = _currentCut.endPos;
            _cutsceneCamera.transform.rotation = pan * tilt;
            _cutsceneCamera.fieldOfView = Mathf.Lerp(cut.startFOV, cut.endFOV, 1f);
            ChangeState(CutsceneState.PauseAfterCut);
        }
        else if (IsSkipRequested() || _debugSkipCurrentCutscene)
        {
            // The debug flag is cleared here, so one request skips only once.
            if (_debugSkipCurrentCutscene)
            {
                _debugSkipCurrentCutscene = false;
            }
            
            // A skip cuts the audio without a fade and bypasses any remaining cuts and the pause.
            _audioEmitter.layer.EndNoFade();
            _ambienceAudioEmitter.layer.EndNoFade();
            ChangeState(CutsceneState.PrepareForGame);
        }
    }

    private void UpdatePauseAfterCut()
    {
        // Some small delay after a cut finishes
        _elapsedTime += Time.deltaTime;
        // Because elapsed keeps running from the cut, elapsed minus length is the time since the
        // cut ended. For example, with a 3 s cut, the next cut is prepared once elapsed passes 3.5
        // s.
        if ((_elapsedTime - _cutLength) > kCutscenePauseLength)
        {
            ChangeState(CutsceneState.PrepareForNextCameraCut);
        }
    }

    private bool _debugSkipCurrentCutscene;

    /// <summary>
    /// Lasts a single frame. The game camera is turned on before the fade, so gameplay shows
    /// through as the overlay clears.
    /// </summary>
    private void UpdatePrepareForGame()
    {
        // Enable game camera and UI. Note the game UI should already be in its enabled state
        _gameCamera.enabled = true;
        _cursorManager.enabled = true;

        ChangeState(CutsceneState.FadeToGame);
    }

    private void UpdateFadeToGame()
    {
        // Update fadeout
        var alpha = _fadeToBlackCanvasGroup.alpha;
        // For example, with alpha 1, a speed of 2 and 60 fps, alpha drops by about 0.033 per
        // frame, so the fade takes about 30 frames.
        alpha -= Time.deltaTime * kCutsceneFadeSpeed;

        // Done with fade, so move to the game
        if (alpha <= 0.0f)
        {
            alpha = 0.0f;
            // Unity destroys the object at the end of the frame, so the alpha written below still
            // reaches a live component.
            Object.Destroy(_fadeToBlackCanvasGroup.gameObject);
            _cutsceneCameraGameObject.SetActive(false);
            ChangeState(CutsceneState.InGame);

            if (_editingCustomCutscene)
            {
                _editingCustomCutscene = false;
                // The old intro definition is released before the edited one takes its place.
                GameResources.Destroy(_introCutsceneDefinition);
                _introCutsceneDefinition = _tempCutsceneDefinition;
                _tempCutsceneDefinition = null;
                _cameraTransformCount = 0;
            }
        }
        
        _fadeToBlackCanvasGroup.alpha = alpha;
    }
    
    /// <summary>
    /// Walks the cuts in order and returns the one right after the previous cut, also storing it in
    /// _currentCut. With no previous cut, the first cut is returned. For example, with cuts [A, B,
    /// C] and previous B, C is returned. If the previous cut is the last one or is not found, or
    /// there is no definition, the result is null and the cutscene ends.
    /// </summary>
    private CutsceneDefinition.CameraCut GetNextCut()
    {
        // Set current cut to the next cut
        CutsceneDefinition.CameraCut previousCut = _currentCut;
        bool passedPrevious = previousCut == null;
        _currentCut = null;
        if (_introCutsceneDefinition != null)
        {
            foreach (CutsceneDefinition.CameraCut cut in _introCutsceneDefinition.cuts)
            {
                if (passedPrevious)
                {
                    _currentCut = cut;
                    break;
                }

                passedPrevious = cut == previousCut;
            }
        }
        return _currentCut;
    }

    // Sets the camera's far clip plane such that its frustum diagonal corners match the shadow distance.
    // This is done so that distant objects such as skybox clouds can still cast onto map tiles
    private void ApplyShadowDistance()
    {
        // The corners are the frustum corners are given starting in the bottom left in screen space then proceeding counterclockwise
        _cutsceneCamera.CalculateFrustumCorners(new Rect(0f, 0f, 1f, 1f),
            QualitySettings.shadowDistance,
            Camera.MonoOrStereoscopicEye.Mono,
            _frustumCorners);

        // Check distances between opposite corners, take the furthest one
        float maxDistSqr = Mathf.Max((_frustumCorners[2] - _frustumCorners[0]).sqrMagnitude,
            (_frustumCorners[3] - _frustumCorners[1]).sqrMagnitude);

        // The far plane becomes the longer frustum diagonal at the shadow distance.
        _cutsceneCamera.farClipPlane = Mathf.Sqrt(maxDistSqr);
    }

    /// <summary>
    /// Without a range, any input skips. With a range, the move input's magnitude must also lie
    /// within [min, max], inclusive. For example, with min 0 and max 0.2, input with the stick at
    /// rest (magnitude 0) skips, while a fully pushed stick (magnitude 1) does not.
    /// </summary>
    private bool IsSkipRequested()
    {
        // If no range limit, any input can skip cutscene
        if ((_currentCut == null) ||
            (!_currentCut.hasSkipInputRange))
        {
            return InputManager.Instance.AnyInputTriggered();
        }

        Vector2 moveInput = InputManager.Instance.MenuAction(InputConstants.MenuAction.Move).Value2D;
        return InputManager.Instance.AnyInputTriggered() &&
               (moveInput.magnitude >= _currentCut.skipInputRangeMin) &&
               (moveInput.magnitude <= _currentCut.skipInputRangeMax);
    }

    /// <summary>
    /// Instantiates the prefab at the origin. The culling mask keeps only the gameplay light
    /// layer's bit, so layer 8 gives a mask of 256. The background is the cheat clear color only
    /// when cheats and that option are both enabled; otherwise it is black.
    /// </summary>
    private void SpawnCamera(LocalPreferences localPreferences, LightingConfig lightingConfig, TopDownCameraLogicConfig cameraConfig)
    {
        GameObject go = GameResources.Instantiate(cameraConfig.cutscenePrefab, Vector3.zero, Quaternion.identity);
        _cutsceneCameraGameObject = go;

        _cutsceneCameraGameObject.name = kCutsceneCameraName;

        // Get camera
        if (go.TryGetComponent<Camera>(out Camera camera))
        {
            _cutsceneCamera = camera;
        }

        // Setup culling mask
        _cutsceneCamera.cullingMask = 1 << lightingConfig.GameplaySceneLightLayer;

        // Check if cheater settings are enabled
        CheatManager cheatManager = Services.Get<CheatManager>();
        if (cheatManager != null)
        {
            CheatOptions settings = cheatManager.InUseSettings;

            _cutsceneCamera.backgroundColor = settings.UseCheats && settings.CameraClearColor.Enabled
                ? settings.CameraClearColor.Value
                : Color.black;
        }
        else
        {
            _cutsceneCamera.backgroundColor = Color.black;
        }
    }

    /// <summary>
    /// Each cut overwrites the culling mask set at spawn with its own. Lens flare modes other than
    /// Game and Disabled leave the camera's enabled state as it is.
    /// </summary>
    private void ApplyCameraSettings(CutsceneDefinition.CameraCut cut)
    {
        // Apply the cut's target camera settings
        Camera cutsceneCamera = _cutsceneCamera;

        cutsceneCamera.fieldOfView = cut.startFOV;

        cutsceneCamera.cullingMask = cut.cullingMask;

        // Apply the camera settings specified by the cut
        switch (cut.lensFlareMode)
        {
            case CutsceneDefinition.CameraCut.LensFlareMode.Game:
                // Automatically configure lens flare hardware to match gameplay
                cutsceneCamera.enabled = true;
                break;
            case CutsceneDefinition.CameraCut.LensFlareMode.Disabled:
                cutsceneCamera.enabled = false;
                break;
        }

        ApplyShadowDistance();

        // This is a bit crude, but ensures the CSMManager garbage is cleaned up
        CSMManager go = cutsceneCamera.GetComponent<CSMManager>();
        go.enabled = false;
        go.enabled = true;
    }

    private void FindCutsceneDefinition(string customCutsceneName)
    {
    }

    /// <summary>
    /// The longer persistent-UI path is used only when in the campus, not loading the main menu and
    /// not starting a scenario from it. On failure the error is logged and the field is left
    /// unchanged.
    /// </summary>
    private void FindFadeToBlackCanvasGroup()
    {
        string path =
            "Canvas1080pScreenTransition/CanvasScreenTransition/FadeToBlackImage/FadeToBlackCanvasGroup";
        if (Services.Get<LevelManager>().IsInCampus &&
            !Utils.IsLoadingMainMenu() &&
            !GameStartupUtil.IsStartingAScenarioFromMainMenu())
        {
            path =
                "Be_Customizer/Be_MonoBehavioursKeep/Be_GameplayUI_UserInterfaceKeep 1/PanelUI{start_with_persistent_screen}/Canvas1080pScreenTransition/CanvasScreenTransition/FadeToBlackImage/FadeToBlackCanvasGroup";
        }

        GameObject gameObject = GameObject.Find(path);
        if (gameObject == null)
        {
            Debug.LogError($"{GetType().Name}: FadeToBlackCanvasGroupObj not found at {path}");
            return;
        }

        // Moving the object to the last sibling makes it draw above its sibling UI elements.
        gameObject.transform.SetAsLastSibling();

        CanvasGroup fadeToBlackCanvasGroup = gameObject.GetComponent<CanvasGroup>();
        if (fadeToBlackCanvasGroup == null)
        {
            Debug.LogError($"{GetType().Name}: FadeToBlackCanvasGroup not found at {path}");
            return;
        }

        _fadeToBlackCanvasGroup = fadeToBlackCanvasGroup;
    }

    /// <summary>
    /// If no object named "LevelUI" is found, nothing happens.
    /// </summary>
    private void CheckSetLevelUIEnabledStatus(bool bEnable)
    {
        GameObject levelUi = GameObject.Find("LevelUI");
        if (levelUi != null)
        {
            levelUi.SetActive(bEnable);
        }
    }

    public static bool Debug_printCutsceneStackHistory;
}
