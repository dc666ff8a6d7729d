/*
 * A Unity Entities system; SystemBase calls OnUpdate on each frame that the system runs.
 */
using BELLENO.Core;
using Unity.Entities;

namespace JALTETOR
{
    public partial class ESFlammable : SystemBase, ISystemPauseWithGame
    {
        protected override void OnUpdate()
        {
        }
    }
}
