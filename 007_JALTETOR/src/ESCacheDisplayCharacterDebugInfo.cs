/*
 * An ECS system whose per-frame update does no work at all.
 */
using Unity.Entities;

namespace JALTETOR
{
    public class ESCacheDisplayCharacterDebugInfo : SystemBase
    {
        protected override void OnUpdate()
        {
        }
    }
}
