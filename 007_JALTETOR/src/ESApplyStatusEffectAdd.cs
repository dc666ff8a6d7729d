/*
 * Declares an ECS system class in the JALTETOR namespace, built on SystemBase.
 */
using BELLENO.Core.Entities;
using Unity.Burst;
using Unity.Entities;

namespace JALTETOR
{
    public partial class ESApplyStatusEffectAdd : SystemBase
    {
        protected override void OnUpdate()
        {
        }
    }
}
