/*
 * ECS component holding one flag, HasProgressed, for the entity it sits on.
 */
using Unity.Entities;

namespace BELLENO.Core.GOOSE
{
public struct ECProgress : IComponentData
{
    public bool HasProgressed;
}
}
