/*
 * Plays splash videos and timed notices for a startup sequence. RunRegular and RunJP step through
 * a list of addressable video clips; each clip is loaded synchronously, played through DisplayClip
 * and released once it ends. DisplayClip waits until the player's time nears the clip length, or
 * until the input callback sets the interrupt flag or the video error callback sets the error
 * flag. DisplayNotice instantiates a notice prefab under the raw image and destroys it after a set
 * number of seconds. These flags are plain fields shared by the callbacks and the coroutines.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using I2.Loc;
using BELLENO;
using BELLENO.Core;
using BELLENO.Core.Audio;
using UnityEngine;
using UnityEngine.AddressableAssets;
using UnityEngine.InputSystem;
using UnityEngine.UI;
using UnityEngine.Video;

namespace JALTETOR
{
    public class SplashScreens : MonoBehaviour
    {
        /// <summary>
        /// Set by the video player's error event; DisplayClip reads it so that it stops waiting on
        /// a clip that cannot finish.
        /// </summary>
        private void OnVideoError(VideoPlayer source, string message)
        {
            _hasError = true;
        }

        /// <summary>
        /// WaitForCompletion blocks until the clip is loaded, and the asset is released only after
        /// DisplayClip returns, so a clip is never unloaded while it plays.
        /// </summary>
        private IEnumerator RunRegular(List<AssetReferenceT<VideoClip>> videoList)
        {
            foreach (AssetReferenceT<VideoClip> assetReferenceT in videoList)
            {
                yield return DisplayClip(assetReferenceT.LoadAssetAsync<VideoClip>().WaitForCompletion());
                assetReferenceT.ReleaseAsset();
            }
            yield break;
        }

        private IEnumerator RunJP(List<AssetReferenceT<VideoClip>> videoList)
        {
            foreach (AssetReferenceT<VideoClip> assetReferenceT in videoList)
            {
                yield return DisplayClip(assetReferenceT.LoadAssetAsync<VideoClip>().WaitForCompletion());
                assetReferenceT.ReleaseAsset();
            }
            yield break;
        }

        private IEnumerator DisplayClip(VideoClip videoClip)
        {
            // A null clip is skipped without touching the player.
            if(videoClip == null)
            {
                yield break;
            }
            VideoPlayer videoPlayer = _videoPlayer;

            // The wait ends once playback passes the clip length minus about 8.3 ms, or when
            // either flag is set; a 10 s clip therefore stops after about 9.9917 s.
            WaitUntil waitForVideoToEnd2 = new WaitUntil(() => videoPlayer.time > videoClip.length - 0.0083333337679505348 || _interrupt || _hasError);
            videoPlayer.clip = videoClip;
            videoPlayer.Play();
            yield return waitForVideoToEnd2;
            videoPlayer.Stop();
            yield break;
        }

        private IEnumerator DisplayNotice(GameObject notice)
        {
            GameObject noticeInstance = Instantiate(notice, _rawImage.transform);
            float startTime = Time.time;
            // Uses scaled game time, so with _timePerNotice set to 3 the notice is destroyed on
            // the first frame that falls more than 3 s after it appeared.
            Func<bool> isDone = () => (double)Time.time > (double)startTime + _timePerNotice;
            yield return new WaitUntil(isDone);
            Destroy(noticeInstance);
            yield break;
        }

        /// <summary>
        /// An input action callback; setting the flag ends the current clip's wait in DisplayClip.
        /// </summary>
        private void OnInterrupt(InputAction.CallbackContext obj)
        {
            _interrupt = true;
        }

        [SerializeField]
        private VideoPlayer _videoPlayer;

        [SerializeField]
        private RawImage _rawImage;

        [SerializeField]
        private double _timePerNotice;

        [SerializeField]
        private AudioSource _videoAudioOutput;

        [SerializeField]
        private AssetReferenceT<GameObject> _cesaWarning;

        [SerializeField]
        private AssetReferenceT<GameObject> _logoJp;

        [SerializeField]
        private List<AssetReferenceT<VideoClip>> _videoHiList;

        [SerializeField]
        private List<AssetReferenceT<VideoClip>> _videoLoList;

        [SerializeField]
        private List<AssetReferenceT<GameObject>> _noticeList;

        public const string HAS_RUN_FIRST_TIME = "HasRunFirstTime";

        private bool _interrupt;

        private bool _canInterrupt;

        private bool _hasError;
    }
}
