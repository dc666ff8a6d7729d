// Stand-in for Unity.Entities' EntityManagerDebug, not the real one: only the members this project calls.
namespace Unity.Entities
{
    public class EntityManagerDebug
    {
        readonly EntityManager m_Manager;

        public EntityManagerDebug(EntityManager entityManager)
        {
            m_Manager = entityManager;
        }

        public int EntityCount => m_Manager.Store.Count;
    }
}
