using System;
using UnityEngine;

// A class which overrides the default Animation component on units to drive an animation based on unscaled time. 
// Such as when pausing the game and still wanting to play an animation on a UI object which uses animations.
public class UnscaledTimeAnimator : MonoBehaviour
{
    [SerializeField]
    private Animation _animation;
    [SerializeField]
    private float _playbackSpeed;
    [SerializeField]
    private bool _playAutomatically;
    private bool _isPlaying;
    private float _playTime;
    private AnimationState _currentState;
    [SerializeField]
    private bool _hasRandomTime;

    private void Awake()
    {
        // Null when the Animation has no default clip; Update then dereferences it, so a clip must
        // be assigned.
        _currentState = _animation.clip == null ? null : _animation[_animation.clip.name];
    }

    private void Start()
    {
        _isPlaying = false;
        if (_playAutomatically)
        {
            Play();
            if (_hasRandomTime)
            {
                // Setting a random start after Play() offsets looping instances; doing it before
                // would be reset to zero by Play().
                _playTime = UnityEngine.Random.Range(0.0f, _currentState.clip.length);
            }
        }
    }

    public void Play()
    {
        _isPlaying = true;
        _playTime = 0.0f;
        _animation.enabled = true;
    }

    public void Play(string animClipName)
    {
        _isPlaying = true;
        _playTime = 0.0f;
        _animation.Play(animClipName);
        _animation.enabled = true;
    }

    private void SetToFinalFrame()
    {
        _isPlaying = false;
        _playTime = _currentState.clip.length;
        _animation.clip.SampleAnimation(_animation.gameObject, _playTime);
    }

    private void SetToFirstFrame()
    {
        _isPlaying = true;
        _playTime = 0.0f;
        _animation.clip.SampleAnimation(_animation.gameObject, _playTime);
    }

    // Update every frame;
    public void Update()
    {
        // * Time.timeScale reduces playback time to 0, making animators stop.
        // multiply by _playbackSpeed if you want to speed or slow down playback
        if (_isPlaying)
        {
            // Unscaled delta keeps advancing while Time.timeScale is 0, so the clip still plays
            // when the game is paused.
            _playTime += Time.unscaledDeltaTime * _playbackSpeed;
            // check if time has exceeded animation length
            if (_playTime >= _currentState.length)
            {
                // Clamping to the state length holds the last frame; with _isPlaying false, later
                // updates keep re-sampling that same frame.
                _playTime = _currentState.length;
                _isPlaying = false;
            }
        }
        // playbackTime already includes the custom speed multiplier
        _currentState.time = _playTime;
        // Sampling runs every frame even when stopped, so the pose set by the last Play or SetTo
        // call is held instead of the Animation component overriding it.
        _animation.clip.SampleAnimation(_animation.gameObject, _currentState.time);
    }
}
