/*
 * Defines an action type whose entry points keep no state. Create does nothing, Save returns an
 * empty record, and Load hands back a default entity.
 */
using JALTETOR;
using BELLENO.Core.GOOSE;
using Unity.Collections;
using Unity.Entities;
using UnityEngine.Scripting;

namespace JALTETOR
{
    public class ActionWork : ActionBase
    {
        /// <summary>
        /// Record written by Save. Score is always zero here, because Save returns a default value.
        /// </summary>
        public struct SaveData
        {
            public float Score;
        }

        protected override ActionType Type => new ActionType();

        public override void Create(Entity actionEntity, Entity characterEntity)
        {
        }

        public static SaveData Save(Entity actionEntity)
        {
            return new SaveData();
        }

        public static void Load(Entity character, in SaveData saveData, CharacterActionLoadContext context, out Entity actionEntity)
        {
            // The out value is default(Entity), the same as Entity.Null, so callers get no live
            // action entity.
            actionEntity = default(Entity);
        }
    }
}
