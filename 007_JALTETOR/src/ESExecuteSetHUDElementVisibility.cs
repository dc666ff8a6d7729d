/*
 * Execution system for EDBTaskSetHUDElementVisibility elements, whose UpdateAll override has an
 * empty body.
 */
using BELLENO.Core.GOOSE;

namespace JALTETOR
{
    public class ESExecuteSetHUDElementVisibility : ESExecuteTask<EDBTaskSetHUDElementVisibility>
    {
        protected override void UpdateAll() { }
    }
}
