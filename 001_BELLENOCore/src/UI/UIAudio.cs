/*
 * Posts an FMOD event message by name when the component is enabled and again when it is disabled,
 * each with its own configured event name.
 */
using UnityEngine;
using BELLENO.Core.Audio;

namespace BELLENO.Core.UI
{
    public class UIAudio: MonoBehaviour 
    {
        [SerializeField]
        private string _onEnable;

        [SerializeField]
        private string _onDisable;

        private void OnEnable()
        {
            PlayAudioEvent(_onEnable);
        }

        private void OnDisable()
        {
            PlayAudioEvent(_onDisable);
        }

        private void PlayAudioEvent(string eventName)
        {
            // An empty name means that transition plays nothing.
            if (eventName.Length == 0)
                return;

            new PostFmodEventMessage(eventName).Broadcast();
        }
    }
}
