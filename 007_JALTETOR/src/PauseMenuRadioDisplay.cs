/*
 * Shows the radio's current song title, artist and album art on the pause menu, refreshing
 * whenever the radio starts a new track while this component is enabled.
 */
using TMPro;
using JALTETOR;
using BELLENO.Core.Addressables;
using UnityEngine;
using UnityEngine.ResourceManagement.AsyncOperations;
using UnityEngine.UI;

/// @file PauseMenuRadioDisplay.cs
/// <summary>
/// Shows the title, artist and art of the music the radio is playing
/// </summary>
public class PauseMenuRadioDisplay : MonoBehaviour
{
     
    [SerializeField]
    private TMP_Text _musicTitleText;
    [SerializeField]
    private TMP_Text _artistNameText;
    [SerializeField]
    private Image _musicArtImage;
    
    private Radio _radio;
    private MusicDefinition _current;
    private BELLENO.Core.Addressables.SpriteAsyncOperationHandle _operation;
    
    private void OnEnable()
    {
        // Subscribes on enable and fills the display from the current track at once, so it is
        // correct without waiting for the next track; OnDisable removes the handler.
        _radio = Radio.BOOTSTRAP;
        if (_radio != null)
        {
            _radio.OnMusicStarted += OnMusicStarted;
            var trackPair = _radio.CurrentMusic;
            if (trackPair != null)
            {
                SetMusicInfo(trackPair);
            }
        }
    }

    private void OnDisable()
    {
        if (_radio != null)
        {
            _radio.OnMusicStarted -= OnMusicStarted;
        }
    }

    private void OnMusicStarted(MusicDefinition music)
    {
        SetMusicInfo(music);
    }

    private void SetMusicInfo(MusicDefinition music)
    {
        _current = music;
        // Releases the previous art load before starting the next one; the callback stores the new
        // handle so the next track change can release it.
        _operation.Release();
        _musicTitleText.text = _current.SongName;
        _artistNameText.text = _current.ArtistName;
        this.SetImageFromBundle(_current.AlbumArt, operation => { _operation = operation; }, "Panel-39");
    }

    /// <summary>
    /// Loads the art into the art image and hands the load's handle to onLoaded.
    /// </summary>
    private void SetImageFromBundle(UnityEngine.AddressableAssets.AssetReferenceSprite art, System.Action<SpriteAsyncOperationHandle> onLoaded, string panelName)
    {
        // The load's handle is passed to the callback as soon as the load starts.
        onLoaded(_musicArtImage.LoadSpriteAsync(art));
    }
}
