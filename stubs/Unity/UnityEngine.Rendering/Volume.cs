// Stand-in for the Unity engine's UnityEngine.Rendering.Volume, not the real one: only the members this project calls.
namespace UnityEngine.Rendering
{
    /// <summary>A scene volume that applies a profile; held as values.</summary>
    public class Volume : MonoBehaviour
    {
        public float weight = 1f;
        public float priority;
        public VolumeProfile sharedProfile;

        public VolumeProfile profileRef => m_InternalProfile ?? sharedProfile;

        private VolumeProfile m_InternalProfile;

        public VolumeProfile profile
        {
            get
            {
                if (m_InternalProfile == null)
                {
                    m_InternalProfile = ScriptableObject.CreateInstance<VolumeProfile>();
                    if (sharedProfile != null)
                    {
                        foreach (VolumeComponent c in sharedProfile.components) m_InternalProfile.components.Add(Instantiate(c));
                    }
                }
                return m_InternalProfile;
            }
            set => m_InternalProfile = value;
        }
    }
}
