using Unity.Collections;
using Unity.Entities;

namespace JALTETOR
{
    /// <summary>
    /// Holds the satisfaction effects on each character, by the character's entity.
    /// </summary>
    public class SatisfactionEffectSystem
    {
        public NativeMultiHashMap<Entity, SatisfactionEffectComponent> populationSatisfactionEffects = new NativeMultiHashMap<Entity, SatisfactionEffectComponent>(0, Allocator.Persistent);
    }
}
