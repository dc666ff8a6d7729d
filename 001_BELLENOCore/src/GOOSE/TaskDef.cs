using System.Collections.Generic;

namespace BELLENO.Core.GOOSE
{
    /// <summary>
    /// The conditions and actions a task definition carries.
    /// </summary>
    public class TaskDef
    {
        public List<ICondition> Conditions = new List<ICondition>();
        public List<IAction> Actions = new List<IAction>();
    }
}
