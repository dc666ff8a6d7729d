/*
 * Task system for EDBTaskHubMenuStateList elements whose UpdateAll override does nothing.
 */
using BELLENO.Core.GOOSE;

namespace JALTETOR;

public class ESExecuteHubMenuStateList : ESExecuteTask<EDBTaskHubMenuStateList>
{
    protected override void UpdateAll()
    {
    }
}
