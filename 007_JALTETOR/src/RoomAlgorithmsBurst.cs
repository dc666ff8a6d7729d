/*
 * Declares two room-scoring entry points that take action, room, character and configuration data
 * by reference. As written, each returns 0 for any input, so a caller comparing their scores sees
 * every room equal.
 */
using System.Runtime.InteropServices;
using Unity.Burst;
using Unity.Entities;

namespace JALTETOR
{
    public static class RoomAlgorithmsBurst
    {
        /// <summary>
        /// All fourteen arguments are passed by reference. Most are read-only through [In], while
        /// activitySelectionConfigData and canUseRoom are plain ref, so the signature allows them
        /// to be written.
        /// </summary>
        public static float GetRoomHighLevelScore([In] ref ECAction action, [In] ref ECActionSatisfyNeeds actionData, [In] ref Entity roomEntity, [In] ref ECTransform roomTransform, [In] ref ECRoom roomComponent, [In] ref Entity characterEntity, [In] ref ECRoomOccupant characterOccupant, [In] ref ECTransform characterTransform, [In] ref ECCharacterAttributes attributes, [In] ref DynamicBuffer<EDBAttributeScore> scores, ref ActivitySelectionConfigData activitySelectionConfigData, [In] ref DynamicBuffer<EDBRoomGoingTo> goingToBuffer, [In] ref DynamicBuffer<EDBRoomOccupant> occupantsBuffer, ref CanUseRoomData canUseRoom)
        {
            return default(float);
        }

        public static float BoostCurrentActionRoomScore(Entity roomEntity, [In] ref ECActionSatisfyNeeds result, [In] ref ActivitySelectionConfigData activitySelectionConfigData)
        {
            return default(float);
        }
    }
}
