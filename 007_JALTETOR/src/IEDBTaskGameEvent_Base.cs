/*
 * Declares a task buffer element that is also a component timer. It holds a Triggered flag and the
 * TransitionBlittable to use when true.
 */
using BELLENO.Core.Entities;
using BELLENO.Core.GOOSE;
using Unity.Entities;

namespace JALTETOR
{
    public interface IEDBTaskGameEvent_Base : ITaskComponent, IBufferElementData, IComponentTimer
    {
        bool Triggered { get; set; }

        TransitionBlittable TransitionWhenTrue { get; set; }
    }
}
