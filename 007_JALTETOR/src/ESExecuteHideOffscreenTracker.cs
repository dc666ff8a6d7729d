/*
 * Executor system for EDBTaskHideOffscreenTracker tasks; its UpdateAll override does no work.
 */
using BELLENO.Core.GOOSE;

namespace JALTETOR;

public partial class ESExecuteHideOffscreenTracker : ESExecuteTask<EDBTaskHideOffscreenTracker>
{
    protected override void UpdateAll() { }
}
