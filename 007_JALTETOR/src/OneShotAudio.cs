using UnityEngine;

namespace JALTETOR
{
    /// <summary> Plays a sound once, at a position or on an object. </summary>
    public static class OneShotAudio
    {
        public static void Play(AudioClip clip, Vector3 position, Transform parent)
        {
            if (clip == null)
                return;
            var source = new GameObject("OneShotAudio").AddComponent<AudioSource>();
            source.transform.SetParent(parent, false);
            source.transform.position = position;
            source.clip = clip;
            source.Play();
        }
    }
}
