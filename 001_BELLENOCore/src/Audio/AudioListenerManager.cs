using UnityEngine;

namespace BELLENO.Core.Audio
{
    /// <summary>
    /// Owns the audio listener object, which follows the main camera, and places emitters either on
    /// the listener (2D sounds) or in the world (positioned sounds).
    /// </summary>
    public class AudioListenerManager
    {
        public GameObject ListenerObject { get; private set; }

        public AudioListenerManager(AudioListenerManagerConfig config)
        {
            ListenerObject = new GameObject("AudioListener");
            ListenerObject.AddComponent<AudioListener>();
            if (config != null && config.InitialSize != null)
                ListenerObject.transform.SetParent(config.InitialSize, false);
        }

        public void Update()
        {
        }

        /// <summary>
        /// Moves the listener to the main camera.
        /// </summary>
        public void LateUpdate()
        {
            var camera = UnityEngine.Camera.main;
            if (camera != null && ListenerObject != null)
                ListenerObject.transform.position = camera.transform.position;
        }

        public void ParentEmitterToListener(AudioEmitter emitter)
        {
            emitter.transform.SetParent(ListenerObject.transform, false);
            emitter.transform.localPosition = Vector3.zero;
        }

        public void ParentEmitterToWorldPosition(AudioEmitter emitter)
        {
            emitter.transform.SetParent(null, true);
        }

        public void Destroy()
        {
            if (ListenerObject != null)
                Object.Destroy(ListenerObject);
            ListenerObject = null;
        }
    }
}
