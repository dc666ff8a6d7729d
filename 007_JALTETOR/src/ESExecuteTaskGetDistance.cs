/*
 * Runs the get-distance task type through the shared ESExecuteTask base, typed against
 * EDBTaskGetDistance; OnCreate, UpdateAll and Start have empty bodies here.
 */
using static JALTETOR.GameAlgorithmsBurst;
using Unity.Entities;
using BELLENO.Core.GOOSE;
namespace JALTETOR
{
    public class ESExecuteTaskGetDistance : ESExecuteTask<EDBTaskGetDistance>
    {
        private GameAlgorithmsBurst.CFEEntityRoom _cfe;

        protected override void OnCreate()
        {
        }

        protected override void UpdateAll()
        {
        }

        /// <summary>
        /// Start takes the room lookup as a parameter instead of reading _cfe.
        /// </summary>
        private static void Start(Entity graphEntity, in ECGraph ecGraph, in EDBTaskGetDistance task, ref EDBControlTask control, GameAlgorithmsBurst.CFEEntityRoom cfeEntityRoom)
        {
        }
    }
}
