using Unity.Entities;

namespace BELLENO.Core.Entities
{
    /// <summary>
    /// Sends a message of type T from an author entity to the owner of a managed object.
    /// </summary>
    public static class MessagePack<T> where T : struct
    {
        /// <summary>
        /// A sent message goes nowhere: no owner receives messages.
        /// </summary>
        public static void Send(Unity.Entities.EntityManager entityManager, Entity author, int managed, int priority, string reason, object payload)
        {
        }

        /// <summary>
        /// Sends the message about a managed object, by its id.
        /// </summary>
        public static void Send(Unity.Entities.EntityManager entityManager, Entity author, ManagedEntity managed, int priority, string reason, object payload) =>
            Send(entityManager, author, managed != null ? managed.ID : 0, priority, reason, payload);
    }
}
