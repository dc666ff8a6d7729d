// Stand-in for the Unity engine's UnityEngine.AI.NavMeshAgent, not the real one: only the members this project calls.
namespace UnityEngine.AI
{
    /// <summary>
    /// A walking agent's settings and destination. With no nav mesh to plan on, it walks straight towards the
    /// destination at its speed as the engine loop ticks.
    /// </summary>
    public sealed class NavMeshAgent : Behaviour
    {
        private Vector3 m_Destination;
        private bool m_HasPath;

        public float speed { get; set; } = 3.5f;
        public float acceleration { get; set; } = 8f;
        public float stoppingDistance { get; set; }
        public float radius { get; set; } = 0.5f;
        public float height { get; set; } = 2f;
        public bool updatePosition { get; set; } = true;
        public bool updateRotation { get; set; } = true;
        public bool isStopped { get; set; }
        public int areaMask { get; set; } = -1;
        public Vector3 velocity { get; set; }
        public Vector3 nextPosition { get => transform != null ? transform.position : Vector3.zero; set { if (transform != null) transform.position = value; } }
        public bool isOnNavMesh => enabled && gameObject != null && gameObject.activeInHierarchy;
        public NavMeshPathStatus pathStatus => m_HasPath ? NavMeshPathStatus.PathComplete : NavMeshPathStatus.PathInvalid;
        public ObstacleAvoidanceType obstacleAvoidanceType { get; set; }
        public bool hasPath => m_HasPath;
        public bool pathPending => false;
        public Vector3 pathEndPosition => m_HasPath ? m_Destination : nextPosition;
        public float remainingDistance => m_HasPath ? Vector3.Distance(nextPosition, m_Destination) : 0f;

        public Vector3 destination
        {
            get => m_Destination;
            set => SetDestination(value);
        }

        public NavMeshPath path
        {
            get
            {
                NavMeshPath p = new NavMeshPath();
                if (m_HasPath)
                {
                    p.m_Corners = new[] { nextPosition, m_Destination };
                    p.status = NavMeshPathStatus.PathComplete;
                }
                return p;
            }
            set => SetPath(value);
        }

        public bool SetDestination(Vector3 target)
        {
            // Unity plans the path over later frames and returns false when the agent is off the
            // nav mesh. This stub takes any target at once as a straight path and always returns
            // true.
            m_Destination = target;
            m_HasPath = true;
            return true;
        }

        public bool SetPath(NavMeshPath path)
        {
            if (path == null || path.m_Corners.Length == 0) return false;
            return SetDestination(path.m_Corners[path.m_Corners.Length - 1]);
        }

        public bool Warp(Vector3 newPosition)
        {
            nextPosition = newPosition;
            return true;
        }

        public void Move(Vector3 offset) => nextPosition += offset;

        private void Update()
        {
            if (!m_HasPath || isStopped) return;
            Vector3 position = nextPosition;
            Vector3 next = Vector3.MoveTowards(position, m_Destination, speed * Time.deltaTime);
            velocity = Time.deltaTime > 0f ? (next - position) / Time.deltaTime : Vector3.zero;
            if (updatePosition) nextPosition = next;
            if (updateRotation && transform != null && (next - position).sqrMagnitude > 0f) transform.rotation = Quaternion.LookRotation(next - position);
            if (Vector3.Distance(next, m_Destination) <= stoppingDistance) velocity = Vector3.zero;
        }
    }
}
