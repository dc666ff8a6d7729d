using Unity.Entities;

namespace JALTETOR;

/// <summary>
/// Tag of the singleton that drives the game time.
/// </summary>
public struct ESTimeController : IComponentData
{
}
