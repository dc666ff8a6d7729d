using System.Runtime.InteropServices;
using Unity.Entities;

namespace JALTETOR
{
    /// <summary> The definition of a research job; like the other job definitions, it creates no instance. </summary>
    public class StaffJobDefinitionResearch : StaffJobDefinition
    {
        public override StaffJobInstance Create(Entity owner, [Optional] int? savedID)
        {
            return null;
        }
    }
}
