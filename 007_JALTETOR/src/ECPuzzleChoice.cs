using Unity.Entities;

namespace JALTETOR;

/// <summary>
/// Tag of an item that is one of the choices of a puzzle.
/// </summary>
public struct ECPuzzleChoice : IComponentData
{
}
