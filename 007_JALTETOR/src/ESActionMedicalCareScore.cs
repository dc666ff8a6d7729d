/*
 * Adds the medical-care action to the ESActionScoreSystem base. UpdateInternal does no work, and
 * both static scoring helpers return 0 whatever inputs they receive.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Unity.Entities;
using Unity.Core;
using Unity.Mathematics;
using UnityEngine;
using Unity.Collections;
using Unity.Properties;
using UnityEngine.Scripting;
using BELLENO.Core;
using BELLENO.Core.Utils;
using Unity.Jobs;
using Unity.Jobs.LowLevel.Unsafe;
using UnityEngine.Rendering;
using UnityEngine.Video;
using UnityEngine.Serialization;
using UnityEngine.UI;

namespace JALTETOR
{
    public class ESActionMedicalCareScore : ESActionScoreSystem, ISystemDebugPauseWithGame
    {
        protected override void UpdateInternal()
        {
        }
        
        /// <summary>
        /// Takes the action and its medical-care data by reference, along with a room, character
        /// and definition, and returns 0f, so every room gets the same score.
        /// </summary>
        public static float CalculateRoomScore([In] ref ECAction action, [In] ref ECActionMedicalCare actionData, RoomInstance room, CharacterInstance character, CharacterStatusEffectDefinitionMedicalCare definition)
        {

            return 0f;
        }
        
        /// <summary>
        /// Returns 0f for any room and any data passed in, so no current-activity boost is applied.
        /// </summary>
        private static float BoostCurrentActivityScore(RoomInstance room, [In] ref ECActionMedicalCare result)
        {

            return 0f;
        }
        
        public ESActionMedicalCareScore()
        {
        }
    }
}
