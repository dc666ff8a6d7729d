using BELLENO.Core.GOOSE;
using Unity.Entities;

namespace JALTETOR
{
    /// <summary>
    /// The graph an action runs: its variables (blackboard) and the entity it runs on.
    /// </summary>
    public struct ECGraphComponent
    {
        public GraphVariableTree blackboard;

        public Entity actionEntity;
    }
}
