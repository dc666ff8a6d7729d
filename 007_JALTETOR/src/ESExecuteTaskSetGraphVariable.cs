/*
 * Execution system for EDBTaskSetGraphVariable elements, whose UpdateAll override has an empty
 * body.
 */
using BELLENO.Core.GOOSE;

namespace JALTETOR
{
    public class ESExecuteTaskSetGraphVariable : ESExecuteTask<EDBTaskSetGraphVariable>
    {
        protected override void UpdateAll() { }
    }
}
