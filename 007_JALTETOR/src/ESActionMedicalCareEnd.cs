/*
 * Hooks a medical-care end step into ESActionEndSystem and the debug pause interface, so it pauses
 * along with the game.
 */
using System.Runtime.CompilerServices;
using Unity.Entities;
using Unity.Core;
using Unity.Mathematics;
using UnityEngine;
using Unity.Collections;
using Unity.Properties;
using UnityEngine.Scripting;
using BELLENO.Core;
using Unity.Jobs;
using Unity.Jobs.LowLevel.Unsafe;
using UnityEngine.Rendering;
using UnityEngine.Video;
using UnityEngine.Serialization;
using UnityEngine.UI;

namespace JALTETOR
{
    #nullable disable
    public class ESActionMedicalCareEnd : ESActionEndSystem, ISystemDebugPauseWithGame
    {
        /// <summary>
        /// Receives the command buffer for the end step but records no commands into it.
        /// </summary>
        protected override void Update(EntityCommandBuffer ecb)
        {
        }
        
        public ESActionMedicalCareEnd()
        {
        }
    }
    #nullable restore
}
