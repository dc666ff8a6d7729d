/*
 * A Unity ECS system whose per-frame update does no work.
 */
using Unity.Entities;

namespace JALTETOR;

public partial class ESDisableHiddenEntities : SystemBase
{
    protected override void OnUpdate() { }
}
