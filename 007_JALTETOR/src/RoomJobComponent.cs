using Unity.Entities;

namespace JALTETOR;

public struct RoomJobComponent : IComponentData
{
}
