using Unity.Entities;

namespace BELLENO.Core.GOOSE
{
/// <summary>
/// An int rather than an enum, so any value can be stored.
/// </summary>
public struct ECGraphComplete : IComponentData
{
    public int CompletionType; //Comes from task node data (stateTransitionType)
}
}
