// Stand-in for the Unity engine's UnityEngine.Behaviour, not the real one: only the members this project calls.
namespace UnityEngine
{
    /// <summary>A component that can be enabled and disabled.</summary>
    public class Behaviour : Component
    {
        private bool m_Enabled = true;
        private bool m_OnEnableCalled;

        public bool enabled
        {
            get => m_Enabled;
            set
            {
                if (m_Enabled == value) return;
                m_Enabled = value;
                if (m_GameObject == null || !m_GameObject.activeInHierarchy) return;
                if (value) m_GameObject.ActivateComponent(this);
                else CallOnDisable();
            }
        }

        public bool isActiveAndEnabled => m_Enabled && !m_Destroyed && m_GameObject != null && m_GameObject.activeInHierarchy;

        internal void CallOnEnable()
        {
            if (m_OnEnableCalled) return;
            m_OnEnableCalled = true;
            EngineLoop.SendMessageTo(this, "OnEnable");
        }

        internal void CallOnDisable()
        {
            if (!m_OnEnableCalled) return;
            m_OnEnableCalled = false;
            EngineLoop.SendMessageTo(this, "OnDisable");
        }
    }
}
