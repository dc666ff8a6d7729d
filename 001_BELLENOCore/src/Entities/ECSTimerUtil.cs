using System.Runtime.CompilerServices;
using UnityEngine.EventSystems;
using UnityEngine.InputSystem;

namespace BELLENO.Core.Entities
{
    /// <summary>
    /// Timer util for systems with moving fixed update time (such as FixedStepSimulation Group) rather than running at
    /// fixed rate (such as FixedRateUtils)
    /// </summary>

    public static class ECSTimerUtil
    {
        ///<summary>
        /// <para>Create an ECS Timer by calling UpdateComponentTimer with a SimulationSingleton.FixedTime</para>
        /// <para>e.g.</para><b> ECSTimerUtil.UpdateComponentTimer(SimulationSingleton.FixedTime, ref timer.ValueRW, deltaTime)</b>
        /// </summary>
        public static bool UpdateComponentTimer<T>(float fixedUpdateTime, ref T component, float deltaTime)
        where T : struct, IComponentTimer
        {
            // Currently always reports false, so callers never see the timer as elapsed.
            return false;
        }
    }
}
