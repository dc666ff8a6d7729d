/*
 * Execution system for blackboard-variable comparison tasks, typed on their buffer element and
 * paused along with the game.
 */
using BELLENO.Core;
using BELLENO.Core.GOOSE;
using BELLENO.Core.Utils;
using Unity.Entities;

namespace JALTETOR;

public class ESExecuteTaskCompareBlackboardVariable : ESExecuteTask<EDBTaskCompareBlackboardVariable>, ISystemPauseWithGame
{
    /// <summary>
    /// Node list held by the system instance across updates.
    /// </summary>
    private BELLENOList<Node> _candidatesCache;

    protected override void UpdateAll()
    {
    }

    private void Start(Entity graphEntity, in EDBTaskCompareBlackboardVariable task, ref EDBControlTask control, ref TransitionBlittable transition)
    {
    }
}
