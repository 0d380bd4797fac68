// Stand-in for the engine's Behaviour: a component that can be enabled and disabled (OnEnable/OnDisable on change).
namespace UnityEngine
{
    public partial class Behaviour : Component
    {
        internal bool m_Enabled = true;
        // True between the OnEnable and the OnDisable that the engine sent.
        internal bool m_Live;

        public bool enabled
        {
            get { return m_Enabled; }
            set
            {
                if (m_Enabled == value)
                {
                    return;
                }
                m_Enabled = value;
                if (!m_Destroyed && (object)m_GameObject != null)
                {
                    GameObject.RefreshComponent(this);
                }
            }
        }
    }
}
