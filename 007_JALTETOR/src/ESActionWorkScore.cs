/*
 * A score system for the work action that also opts into debug pausing with the game. It holds
 * component lookups for managed-entity references and staff breaks, and its OnCreate and
 * UpdateInternal overrides do no work.
 */
using JALTETOR;
using BELLENO.Core;
using BELLENO.Core.Entities;
using Unity.Entities;
using Unity.Profiling;
using Unity.Properties;

namespace JALTETOR
{
    public class ESActionWorkScore : ESActionScoreSystem, ISystemDebugPauseWithGame
    {
        private ComponentDataFromEntity<ECManagedEntityRef> _cfeManagedEntities;

        private ComponentDataFromEntity<ECStaffBreak> _cfeStaffBreaks;

        protected override void OnCreate()
        {
        }

        protected override void UpdateInternal()
        {
        }
    }
}
