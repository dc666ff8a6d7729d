/*
 * Base class for game objects that pair a directory ID with an ECS entity. The constructor keeps a
 * saved ID or draws the next ID for its context, and fills the default name. Destroy removes the
 * entity and then drops the object's ID and entity registrations from ManagedEntityDirectory,
 * leaving Entity as Entity.Null.
 */
using System.Diagnostics;
using BELLENO.Core.Utils;
using Unity.Entities;

namespace BELLENO.Core.Entities
{
    public abstract partial class ManagedEntity : MustCallDestroy
    {
        public int ID { get; }

        /// <summary>
        /// The tag the entity's menus filter their lists by.
        /// </summary>
        public string Tag { get; set; } = string.Empty;

        private string _name;

        public string Name
        {
            get => _name;
            protected set => _name = value;
        }

        protected virtual string CreateName()
        {
            return GetType().Name;
        }

        public override string ToString()
        {
            return $"{{{Name}}}(id {ID})";
        }

        public string DebugString => this is null ? "Null ManagedEntity" : $"{{{Name}}}(id {ID})";

        public Unity.Entities.Entity Entity { get; protected set; }

        protected ManagedEntity(
            EManagedEntityContext context = EManagedEntityContext.Level,
            int? savedID = default)
        {
            // A saved ID is kept as it is, so reloaded objects keep their identity; otherwise the
            // directory hands out the next ID, positive for Level and negative for Metagame.
            ID = savedID ?? ManagedEntityDirectory.GetNextID(context);
            // CreateName is virtual and runs here, so a derived override runs before the derived
            // class's own constructor body.
            _name ??= CreateName();
        }

        public override void Destroy()
        {
            Debug.Assert(Entity.Exists(), Entity.DebugString());
            Entity.Destroy();
            DestroyNoEntity();
        }

        protected void DestroyNoEntity()
        {
            ManagedEntityDirectory.RemoveReference(this);
            // Must run before Entity is reset, because the entity lookup is keyed by the current
            // Entity. After the reset, ManagedEntity.Exists reports false.
            this.RemoveEntityManagedRef();
            Entity = Unity.Entities.Entity.Null;
        }

        /// <summary>
        /// Returns null when this object isn't a T.
        /// </summary>
        public T Get<T>() where T : ManagedEntity => this as T;

        public static bool Exists(ManagedEntity managedEntity) => !(managedEntity is null) && managedEntity.Entity.Exists();
    }
}
