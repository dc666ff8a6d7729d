/*
 * Music playback settings: the mixer group to use, default volume and pitch fade transition times
 * of 1 and 5, and two music control definitions.
 */
using UnityEngine.Audio;
using BELLENO.Core.Serialisation;

namespace JALTETOR
{
    public class MusicManagerConfig : ScriptableObjectWithID
    {
        public AudioMixerGroup AudioMixerGroup;

        public float VolumeTransitionTime = 1.0f;
        public float PitchFadeTransitionTime = 5.0f;

        public MusicControlDefinition Control_GamePaused;
        public MusicControlDefinition Control_CursorPlaceItem;
    }
}
