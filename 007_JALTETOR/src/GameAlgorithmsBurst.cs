/*
 * Decides whether a character may enter a room and, if not, why; scores a room by how full it
 * would become; resolves any entity to the room that holds it; and decides whether a character has
 * free time. The two CharacterCanEnterRoom methods run the same ordered chain of checks and OR at
 * most one reason into the caller's CanUseRoomData. One reads through a CFECanEnterRoom bundle;
 * the other takes the room and its buffers directly. IsCausingCapacityOverflow and
 * RoomCapacityScore both count occupants through GetOccupantCount. CFEEntityRoom and
 * CFEHasFreeTime bundle read-only component lookups, which are refreshed through UpdateAndReturn.
 */
using System;
using System.Runtime.InteropServices;
using Unity.Burst;
using Unity.Collections;
using Unity.Collections.LowLevel.Unsafe;
using Unity.Entities;
using Unity.Mathematics;
using Unity.Properties;
using UnityEngine;
using S = JALTETOR.Save;

namespace JALTETOR
{
    public static partial class GameAlgorithmsBurst
    {
        /// <summary>
        /// Checks run in a fixed order and stop at the first that matches, so one call adds at most
        /// one reason. Reasons may already hold bits from earlier calls, and those count toward the
        /// result. A matching check whose reason is in excludeReasons adds nothing, yet it still
        /// stops the chain. For example, for a fixed room with Moving excluded, the later checks
        /// never run, and the result is true unless Reasons already held a bit that is not
        /// excluded.
        /// </summary>
        public static bool CharacterCanEnterRoomBurst([In] ref Entity characterEntity, ref CanUseRoomData canUseRoom, [In] ref Entity roomEntity, [In] ref CFECanEnterRoom cfeEnterRoom, ECanUseRoomReason excludeReasons = ECanUseRoomReason.None)
        {
            if (IsRoomFixed(ref roomEntity, ref cfeEnterRoom))
            {
                // Each branch adds its reason only when the caller has not excluded it; the same
                // pattern repeats for every reason below.
                if ((excludeReasons & ECanUseRoomReason.Moving) == ECanUseRoomReason.None)
                {
                    canUseRoom.Reasons |= ECanUseRoomReason.Moving;
                }
            }
            else if (IsRoomOnBreak(ref characterEntity, ref roomEntity, ref cfeEnterRoom))
            {
                if ((excludeReasons & ECanUseRoomReason.OnBreak) == ECanUseRoomReason.None)
                {
                    canUseRoom.Reasons |= ECanUseRoomReason.OnBreak;
                }
            }
            else if (IsRoomOwnStaffRoom(ref characterEntity, ref roomEntity, ref cfeEnterRoom))
            {
                if ((excludeReasons & ECanUseRoomReason.OwnStaffRoom) == ECanUseRoomReason.None)
                {
                    canUseRoom.Reasons |= ECanUseRoomReason.OwnStaffRoom;
                }
            }
            else if (IsRoomOtherCharacterPrivate(ref roomEntity, ref cfeEnterRoom))
            {
                if ((excludeReasons & ECanUseRoomReason.Private) == ECanUseRoomReason.None)
                {
                    canUseRoom.Reasons |= ECanUseRoomReason.Private;
                }
            }
            else if (!IsCausingCapacityOverflow(ref cfeEnterRoom.cfeRoom, ref characterEntity, ref cfeEnterRoom.occupants, ref cfeEnterRoom.roomGoingTo))
            {
                if ((excludeReasons & ECanUseRoomReason.CausingCapacityOverflow) == ECanUseRoomReason.None)
                {
                    canUseRoom.Reasons |= ECanUseRoomReason.CausingCapacityOverflow;
                }
            }
            else if (IsRoomOccupied(ref cfeEnterRoom.cfeRoom, in cfeEnterRoom.occupants) || IsRoomGoingToOccupied(ref cfeEnterRoom.cfeRoom, in cfeEnterRoom.roomGoingTo))
            {
                if ((excludeReasons & ECanUseRoomReason.Occupied) == ECanUseRoomReason.None)
                {
                    canUseRoom.Reasons |= ECanUseRoomReason.Occupied;
                }
            }
            else if (!IsGoingThroughOrHasInZoneMove(ref characterEntity, ref roomEntity, ref cfeEnterRoom))
            {
                if ((excludeReasons & ECanUseRoomReason.NoZoneMove) == ECanUseRoomReason.None)
                {
                    canUseRoom.Reasons |= ECanUseRoomReason.NoZoneMove;
                }
            }
            else if (IsRoomFull(ref cfeEnterRoom.cfeRoom, in cfeEnterRoom.occupants))
            {
                if ((excludeReasons & ECanUseRoomReason.Full) == ECanUseRoomReason.None)
                {
                    canUseRoom.Reasons |= ECanUseRoomReason.Full;
                }
            }
            else if (IsCharacterGoingToRoom(ref characterEntity, ref canUseRoom))
            {
                return false;
            }

            // True when every reason in Reasons is one of excludeReasons. With no reason
            // added, Reasons is None and this is true for any excludeReasons.
            return (canUseRoom.Reasons & ~excludeReasons) == ECanUseRoomReason.None;
        }

        /// <summary>
        /// Extension on ECRoom. The count adds one for this character even when it already appears
        /// in either buffer.
        /// </summary>
        public static bool IsCausingCapacityOverflow([In] this ref ECRoom room, [In] ref Entity characterEntity, [In] ref DynamicBuffer<EDBRoomOccupant> occupants, [In] ref DynamicBuffer<EDBRoomGoingTo> goingTo)
        {
            if (characterEntity == Entity.Null)
            {
                return true;
            }

            int occupantCount = GetOccupantCount(ref occupants);

            int goingToOccupantCount = goingTo.Length;

            // Counts only non-null occupants, plus this character and everyone heading here. For
            // example, capacity 4 with 2 occupants and 1 on the way gives 2 + 1 + 1 = 4, so
            // boolean is true; one more on the way gives 5, and it is false.
            bool boolean = 0 >= occupantCount + 1 + goingToOccupantCount - room.Capacity;

            // The two loops matter only when the arrival fits. Then a character already listed as
            // an occupant or as heading here makes the method return false. When the arrival does
            // not fit, the loops change nothing and the final return gives false.
            foreach (EDBRoomOccupant occupant in occupants)
            {
                if (occupant != characterEntity || !boolean)
                {
                    continue;
                }

                return false;
            }

            foreach (EDBRoomGoingTo goingForward in goingTo)
            {
                if (goingForward != characterEntity || !boolean)
                {
                    continue;
                }

                return false;
            }

            // True when this character's arrival still fits in the room. A null character also
            // gives true. Callers flag CausingCapacityOverflow when this returns false.
            return boolean;
        }

        /// <summary>
        /// Counts the entries that are not Entity.Null, so cleared slots are ignored. For example,
        /// [A, Null, B] gives 2, and an empty buffer gives 0.
        /// </summary>
        public static int GetOccupantCount([In] ref DynamicBuffer<EDBRoomOccupant> buffer)
        {
            int occupantCount = 0;

            foreach (EDBRoomOccupant item in buffer)
            {
                if (!(item == Entity.Null))
                {
                    occupantCount++;
                }
            }

            return occupantCount;
        }

        /// <summary>
        /// Bundles read-only lookups for the room, occupant, activity and floor-area components,
        /// together with the system that created them, so GetEntityRoom can walk from any entity to
        /// its room.
        /// </summary>
        public struct CFEEntityRoom
        {
            [ReadOnly]
            public ComponentDataFromEntity<ECRoomOccupant> CFEOccupant;
            [ReadOnly]
            public ComponentDataFromEntity<ECActivity> CFEActivity;
            [ReadOnly]
            public ComponentDataFromEntity<ECRoom> CFERoom;
            [ReadOnly]
            public ComponentDataFromEntity<ECFloorArea> CFEFloorArea;
            /// <summary>
            /// Kept so UpdateAndReturn can refresh the lookups without the caller passing the
            /// system again.
            /// </summary>
            private readonly SystemBase _system;

            public CFEEntityRoom(SystemBase system)
            {
                CFEOccupant = system.GetComponentDataFromEntity<ECRoomOccupant>(isReadOnly: true);
                CFEActivity = system.GetComponentDataFromEntity<ECActivity>(isReadOnly: true);
                CFERoom = system.GetComponentDataFromEntity<ECRoom>(isReadOnly: true);
                CFEFloorArea = system.GetComponentDataFromEntity<ECFloorArea>(isReadOnly: true);
                _system = system;
            }

            /// <summary>
            /// Refreshes each lookup against the stored system and returns a copy of the struct
            /// with the refreshed lookups.
            /// </summary>
            public CFEEntityRoom UpdateAndReturn()
            {
                CFEOccupant.Update(_system);
                CFEActivity.Update(_system);
                CFERoom.Update(_system);
                CFEFloorArea.Update(_system);

                return this;
            }
        }

        /// <summary>
        /// Same check chain as CharacterCanEnterRoomBurst, but the helpers read the room component
        /// and buffers passed in here instead of a CFECanEnterRoom bundle. The attribute has Burst
        /// compile it synchronously.
        /// </summary>
        [BurstCompile(CompileSynchronously = true)]
        public static bool CharacterCanEnterRoom([In] ref Entity characterEntity, ref CanUseRoomData canUseRoom, [In] ref Entity roomEntity, [In] ref ECRoom room, [In] ref DynamicBuffer<EDBRoomOccupant> occupants, [In] ref DynamicBuffer<EDBRoomGoingTo> goingTo, ECanUseRoomReason excludeReasons = ECanUseRoomReason.None)
        {
            if (IsRoomFixed(ref roomEntity, ref room))
            {
                if ((excludeReasons & ECanUseRoomReason.Moving) == ECanUseRoomReason.None)
                {
                    canUseRoom.Reasons |= ECanUseRoomReason.Moving;
                }
            }
            else if (IsRoomOnBreak(ref characterEntity, ref roomEntity, ref room))
            {
                if ((excludeReasons & ECanUseRoomReason.OnBreak) == ECanUseRoomReason.None)
                {
                    canUseRoom.Reasons |= ECanUseRoomReason.OnBreak;
                }
            }
            else if (IsRoomOwnStaffRoom(ref characterEntity, ref roomEntity, ref room))
            {
                if ((excludeReasons & ECanUseRoomReason.OwnStaffRoom) == ECanUseRoomReason.None)
                {
                    canUseRoom.Reasons |= ECanUseRoomReason.OwnStaffRoom;
                }
            }
            else if (IsRoomOtherCharacterPrivate(ref roomEntity, ref room))
            {
                if ((excludeReasons & ECanUseRoomReason.Private) == ECanUseRoomReason.None)
                {
                    canUseRoom.Reasons |= ECanUseRoomReason.Private;
                }
            }
            else if (!IsCausingCapacityOverflow(ref room, ref characterEntity, ref occupants, ref goingTo))
            {
                if ((excludeReasons & ECanUseRoomReason.CausingCapacityOverflow) == ECanUseRoomReason.None)
                {
                    canUseRoom.Reasons |= ECanUseRoomReason.CausingCapacityOverflow;
                }
            }
            else if (IsRoomOccupied(ref room, in occupants) || IsRoomGoingToOccupied(ref room, in goingTo))
            {
                if ((excludeReasons & ECanUseRoomReason.Occupied) == ECanUseRoomReason.None)
                {
                    canUseRoom.Reasons |= ECanUseRoomReason.Occupied;
                }
            }
            else if (!IsGoingThroughOrHasInZoneMove(ref characterEntity, ref roomEntity, ref room))
            {
                if ((excludeReasons & ECanUseRoomReason.NoZoneMove) == ECanUseRoomReason.None)
                {
                    canUseRoom.Reasons |= ECanUseRoomReason.NoZoneMove;
                }
            }
            else if (IsRoomFull(ref room, in occupants))
            {
                if ((excludeReasons & ECanUseRoomReason.Full) == ECanUseRoomReason.None)
                {
                    canUseRoom.Reasons |= ECanUseRoomReason.Full;
                }
            }
            else if (IsCharacterGoingToRoom(ref characterEntity, ref canUseRoom))
            {
                return false;
            }

            // True when every reason in Reasons is one of excludeReasons. With no reason
            // added, Reasons is None and this is true for any excludeReasons.
            return (canUseRoom.Reasons & ~excludeReasons) == ECanUseRoomReason.None;
        }

        /// <summary>
        /// Scores how full the room would be with this character added, shaped by
        /// roomCapacityCurve. A null character gives 1. Zero capacity also gives 1, which keeps the
        /// division below from dividing by zero. A character already heading here or already inside
        /// gives 1 as well, so it is not counted twice.
        /// </summary>
        public static float RoomCapacityScore([In] ref ECRoom room, [In] ref Entity characterEntity, [In] ref SimpleCurveEvaluator roomCapacityCurve, [In] ref DynamicBuffer<EDBRoomGoingTo> roomGoingTo, [In] ref DynamicBuffer<EDBRoomOccupant> roomOccupants)
        {
            if (characterEntity == Entity.Null || room.Capacity == 0)
            {
                return 1f;
            }

            for (int i = 0; i < roomGoingTo.Length; i++)
            {
                if (roomGoingTo[i] == characterEntity)
                {
                    return 1f;
                }
            }

            for (int j = 0; j < roomOccupants.Length; j++)
            {
                if (roomOccupants[j] == characterEntity)
                {
                    return 1f;
                }
            }

            // Occupancy after arrival, clamped to capacity. Capacity 4 with 1 occupant and 1 on
            // the way gives (1 + 1 + 1) / 4 = 0.75. A count of 5 or more clamps to 4 / 4 = 1.
            float occupancyRate = math.clamp(GetOccupantCount(ref roomOccupants) + roomGoingTo.Length + 1, 0f, room.Capacity) / (float)room.Capacity;

            return SimpleCurveEvaluatorExtensions.Evaluate(roomCapacityCurve, occupancyRate) as float? ?? 1f;
        }

        /// <summary>
        /// Resolves an entity to the room that holds it. A room returns itself. Otherwise the room
        /// comes from the entity's occupant component or, lacking one, its activity component. If
        /// that entity is a floor area rather than a room, OwningRoom is followed up to two levels.
        /// A null link, or no room within two levels, gives Entity.Null.
        /// </summary>
        public static Entity GetEntityRoom(Entity entity, CFEEntityRoom cfe)
        {
            if (entity == Entity.Null)
            {
                return Entity.Null;
            }

            if (cfe.CFERoom.HasComponent(entity))
            {
                return entity;
            }

            // Precondition: a non-room entity has ECRoomOccupant or ECActivity, since ECActivity
            // is read without a HasComponent check.
            Entity room = ((!cfe.CFEOccupant.HasComponent(entity)) ? cfe.CFEActivity[entity].Room : cfe.CFEOccupant[entity].Room);

            if (room == Entity.Null)
            {
                return Entity.Null;
            }

            if (cfe.CFERoom.HasComponent(room))
            {
                return room;
            }

            // Anything that is not a room is read as a floor area here, so such an entity must
            // carry ECFloorArea.
            Entity owningRoom = cfe.CFEFloorArea[room].OwningRoom;

            if (owningRoom == Entity.Null)
            {
                return Entity.Null;
            }

            if (cfe.CFERoom.HasComponent(owningRoom))
            {
                return owningRoom;
            }

            // Second and last level; deeper nesting yields Entity.Null.
            Entity outerOwningRoom = cfe.CFEFloorArea[owningRoom].OwningRoom;

            return (outerOwningRoom != Entity.Null && cfe.CFERoom.HasComponent(outerOwningRoom)) ? outerOwningRoom : Entity.Null;
        }

        /// <summary>
        /// A chain of guards sends control to the final return false: a null character, one without
        /// ECStaffBreak, a break in progress, or being on break without ECStaff. Past those guards,
        /// an academic activity participant has free time unless its activity blocks breaks. Anyone
        /// else has free time only when the current shift grants no break protections.
        /// </summary>
        public static bool HasFreeTime([In] ref Entity characterEntity, [In] ref CFEHasFreeTime cfeHasFreeTime)
        {
            if (!(characterEntity == Entity.Null | !cfeHasFreeTime.StaffBreak.HasComponent(characterEntity)))
            {
                ECStaffBreak runningBreak = cfeHasFreeTime.StaffBreak[characterEntity];

                // A break counts as running while it has a type and time left; percentLeft at 0
                // means it is no longer running.
                if (!(runningBreak.current != ECStaffBreak.Type.Null && runningBreak.percentLeft > 0f))
                {
                    ECStaffBreak breakState = cfeHasFreeTime.StaffBreak[characterEntity];

                    if (!(breakState.OnBreak && !cfeHasFreeTime.Staff.HasComponent(characterEntity)))
                    {
                        S.BreakProtections currentShiftBreakProtections;

                        if (cfeHasFreeTime.Staff.HasComponent(characterEntity))
                        {
                            ECStaff eCStaff = cfeHasFreeTime.Staff[characterEntity];

                            currentShiftBreakProtections = eCStaff.currentShiftBreakProtections;
                        }
                        else
                        {
                            currentShiftBreakProtections = S.BreakProtections.None;
                        }

                        // True when the shift grants no protections, which includes every
                        // character without ECStaff; any protection makes the fallback result
                        // false.
                        bool breakProtectionsBool = !(currentShiftBreakProtections > S.BreakProtections.None);
                        bool result;

                        // Participation decides the result on its own; the protections computed
                        // above are not used on this path.
                        if (cfeHasFreeTime.Participants.HasComponent(characterEntity))
                        {
                            ECAcademicActivityParticipant eCAcademicActivityParticipant = cfeHasFreeTime.Participants[characterEntity];

                            if (eCAcademicActivityParticipant.blocksBreak)
                            {
                                result = false;

                                return result;
                            }

                            result = true;

                            return result;
                        }

                        result = breakProtectionsBool;

                        return result;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Read-only lookups for the staff, break and academic participant components that
        /// HasFreeTime reads.
        /// </summary>
        public struct CFEHasFreeTime
        {
            [ReadOnly]
            public ComponentDataFromEntity<ECStaff> Staff;
            [ReadOnly]
            public ComponentDataFromEntity<ECStaffBreak> StaffBreak;
            [ReadOnly]
            public ComponentDataFromEntity<ECAcademicActivityParticipant> Participants;

            /// <summary>
            /// The character whose entity this is, or null.
            /// </summary>
            public CharacterInstance this[Entity characterEntity] =>
                BELLENO.Core.Entities.ManagedEntityDirectory.TryGetReference(characterEntity, out CharacterInstance character) ? character : null;

            public CFEHasFreeTime(SystemBase system)
            {
                Staff = system.GetComponentDataFromEntity<ECStaff>(isReadOnly: true);
                StaffBreak = system.GetComponentDataFromEntity<ECStaffBreak>(isReadOnly: true);
                Participants = system.GetComponentDataFromEntity<ECAcademicActivityParticipant>(isReadOnly: true);
            }

            /// <summary>
            /// Unlike CFEEntityRoom, this struct keeps no system, so the caller passes it on every
            /// refresh; returns the refreshed copy.
            /// </summary>
            public CFEHasFreeTime UpdateAndReturn(SystemBase system)
            {
                Staff.Update(system);
                StaffBreak.Update(system);
                Participants.Update(system);
                return this;
            }
        }
    }
}
