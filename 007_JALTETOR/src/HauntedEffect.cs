/*
 * Effect definitions create one Instance per haunted room, optionally from SaveData. Each Instance
 * keeps its room and the definition that made it. Subclasses supply Update and Save, and may
 * override Destroy.
 */
using JetBrains.Annotations;

namespace JALTETOR
{
    [System.Serializable]
    public abstract class HauntedEffect
    {
        public abstract Instance Create(RoomInstance room, in SaveData saveData = null);

        public abstract class Instance
        {
            protected RoomInstance _room;
            private HauntedEffect _definition;

            protected Instance(HauntedEffect definition, RoomInstance room, SaveData saveData)
            {
                _definition = definition;
                _room = room;
            }

            public abstract void Update();

            public virtual void Destroy()
            {
            }

            public abstract SaveData Save();

            /// <summary>
            /// Casts with "as", so asking for a type the definition is not gives null.
            /// </summary>
            protected T Definition<T>() where T : HauntedEffect
            {
                return _definition as T;
            }
        }

        public abstract class SaveData
        {
            public System.Type Type;
        }
    }
}
