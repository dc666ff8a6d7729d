/*
 * Binds the generic task executor to open-menu task elements, with an empty UpdateAll override.
 */
namespace JALTETOR;

public class ESExecuteTaskOpenMenu : BELLENO.Core.GOOSE.ESExecuteTask<EDBTaskOpenMenu>
{
    protected override void UpdateAll() { }
}
