using UnityEngine;
using Unity.Mathematics;
using Unity.Entities;
using Unity.Collections;
using UnityEngine.AI;
using BELLENO.Core.Maths;

namespace JALTETOR
{
    public partial struct ECNavPath : IComponentData
    {
        public float3 Target;
        public Entity EntityTarget;
        public float MaxSpeed;
        public NativeList<float3> Path;

        /// <summary>
        /// The current position in world space
        /// </summary>
        public float3 Position;

        /// <summary>
        /// The current rotation, around world space Y axis
        /// </summary>
        public float Rotation;

        /// <summary>
        /// Indicate which fields are dirty and needs to be updated to the NavMeshAgent
        /// </summary>
        public NavPathDirty Dirty;

        /// <summary>
        /// The speed that is configured to the NavMeshAgent on creation. The value is randomized within 4% of what is configured in ECConfig.
        /// </summary>
        public readonly float DefaultSpeed;

        /// <summary>
        /// A slight multiplier applied to both speed and animation speed so not all actors move the same. Between 0.96 - 1.04
        /// </summary>
        public readonly float RandomSpeedMultiplier;

        /// <summary>
        /// The speed calculated for this frame update
        /// </summary>
        public float CurrentSpeed;

        /// <summary>
        /// A multiplier applied to the current speed to achieve certain effects. For instance to build up speed over time to smooth animations.
        /// </summary>
        public float SpeedMultiplier;

        /// <summary>
        /// The max multiplier that is applied to the animation speed when CurrentSpeed is at 0
        /// </summary>
        public readonly float MoveAnimMultiplierMaxIdle;

        /// <summary>
        /// How fast the animation speed will change
        /// </summary>
        public readonly float MoveAnimMultiplierChangeSpeed;

        /// <summary>
        /// The current animator speed multiplier
        /// </summary>
        public float MoveAnimMultiplier;

        /// <summary>
        /// The type of avoidance used to steer way from obstacles
        /// </summary>
        public ObstacleAvoidanceType AvoidanceType;

        /// <summary>
        /// The last destination set to the NavMeshAgent. 
        /// If a new destination is within a small threshold around this one then we avoid calling SetDestination on the agent to reduce the cost
        /// </summary>
        public float3 LastSetDestination;

        /// <summary>
        /// The rotation the agent should have when it reaches its destination
        /// </summary>
        public float EndRotation;

        /// <summary>
        /// How long before reaching the destination we should. This is used to slow down the agents so they smoothly slow down before the 
        /// destination and basically synchronise their journeys on arrival.
        /// </summary>
        public float ArrivalTime;

        /// <summary>
        /// Used to indicate that we are rotating towards the end rotation
        /// </summary>
        public bool RotatingToArrivalRotation;

        /// <summary>
        /// The total time used for a rotation from the last one to the end one.
        /// </summary>
        public float TimeToRotate;

        /// <summary>
        /// Used to count up from 0 to 1 to indicate how we have rotated from the last to the end rotation.
        /// </summary>
        public float RotationArriving;

        /// <summary>
        /// The time by which the rotation towards the end rotation is done: arrival plus TimeToRotate.
        /// </summary>
        public float ArrivalRotationDidTime;

        /// <summary>
        /// If true then the agent is walking towards the destination
        /// </summary>
        public bool IsNavigating;

        /// <summary>
        /// If true then we expect the NavMeshAgent to be updating the position, otherwise the resulting position is from an estimated path replay
        /// </summary>
        public bool IsAgentUpdatingPosition;

        /// <summary>
        /// Used to move the agent through other agents when it is stuck
        /// </summary>
        public float GhostTimeLeft;

        /// <summary>
        /// How long this agent has been blocked by other agents
        /// </summary>
        public float BlockedByCrowdTime;

        /// <summary>
        /// True if the agent has reached its destination and finished any rotations it needed to
        /// </summary>
        public bool ReachedTarget;

        /// <summary>
        /// True if the navmesh agent has failed to find a path to its destination
        /// </summary>
        public bool PathfindFailed;

        /// <summary>
        /// True if the agent is stuck indefinitely
        /// </summary>
        public bool IsStuck;

        /// <summary>
        /// False until the agent no longer has a pending path request
        /// </summary>
        public bool IsPathReady;

        /// <summary>
        /// Counts up if this agent is in a traffic jam too long
        /// </summary>
        public float StuckTimer;

        /// <summary>
        /// Always true here, so callers that branch on it always take the idle path.
        /// </summary>
        public bool IsAnimIdle => true;
        /// <summary>
        /// Always true, so UpdateReached and UpdateRotation always take their rotation branches and
        /// never the else paths.
        /// </summary>
        private bool IsRotationValid => true;

        #region NavMeshAgent

        public bool NavMeshAgent_enabled;
        public bool NavMeshAgent_pathPending;

        /// <summary>
        /// The global speed of the NavMeshAgent
        /// </summary>
        public float NavMeshAgent_speed;
        /// <summary>
        /// The current velocity of the agent
        /// </summary>
        public float3 Velocity;
        /// <summary>
        /// The current path end position
        /// </summary>
        public float3 NavMeshAgent_pathEndPosition;
        /// <summary>
        /// The currently left distance to destination along the current path
        /// </summary>
        public float NavMeshAgent_remainingDistance;

        /// <summary>
        /// The distance from destination that is used to count as arrived at the destination and release the path, see <see cref="NavMeshPath.ReleasePath"/>.
        /// </summary>
        public float NavMeshAgent_stoppingDistance;

        /// <summary>
        /// The status of the current path request, if there is one.
        /// </summary>
        public UnityEngine.AI.NavMeshPathStatus NavMeshAgent_pathStatus;

        /// <summary>
        /// Determines what level of obstacle avoidance is performed by the agent in its vicinity of other agents
        /// </summary>
        public ObstacleAvoidanceType NavMeshAgent_obstacleAvoidanceType;

        /// <summary>
        /// The collision radius of the agent
        /// </summary>
        public float NavMeshAgent_Radius;

        /// <summary>
        /// Copied from the agent in PreUpdateSync but not read by any shown member.
        /// </summary>
        private bool NavMeshAgent_hasPath;

        #endregion

        /// <summary>
        /// Entity to navigate to instead of a world position, so we can update the position by checking intermediate rooms
        /// </summary>
        public Entity RoomDestination;

        /// <summary>
        /// Used to detect when we started traveling to a new room. At this point we release it from the room's travelling capacity
        /// </summary>
        public Entity PrevRoomDestination;

        #region MoveRequest

        /// <summary>
        /// Indicates that the movement should be applied
        /// </summary>
        public bool HasMoveRequest;

        public float3 MoveRequestPosition;
        public float MoveRequestRotation;
        public Entity MoveRequestRoom;
        public float MoveRequestArrivalDistance;
        public bool MoveRequestCountTowardsCapacity;

        #endregion

        /// <summary>
        /// Number of seconds since last checkpoint was reached
        /// </summary>
        public float3 LastCheckpoint { get; private set; }
        /// <summary>
        /// Has only a private setter, so it can be changed only from inside this struct.
        /// </summary>
        public float TimeNearLastCheckpoint { get; private set; }

        /// <summary>
        /// True if trying to move to an unreachable position or has lost the position the path leads to and cannot navigate to destination
        /// </summary>
        public bool OutOfNavmeshError;

        public bool HasMovedSinceSpawned;

        /// <summary>
        /// The position that would have been targeted if the agent wasn't lost.
        /// </summary>
        public float3 LostDestination;

        /// <summary>
        /// If false a SetPath call will not set the <see cref="LostDestination"/>
        /// </summary>
        public bool EnableLost;

        /// <summary>
        /// Used to cache whether the agent is on the navmesh so we don't use too many raycasts.
        /// </summary>
        public bool CachedIsOnNavMesh;

        private bool UseWaypoints;
        public Bounds2D WaypointBounds;
        public bool ReachedWaypoint;
        private bool InWaypointKinematicEdge;

        /// <summary>
        /// The config argument is ignored and every field starts at its default, including the
        /// readonly speed and animation fields, which stay zero.
        /// </summary>
        public ECNavPath(NavPathConfig config)
        {
            this = default;
        }

        /// <summary>
        /// Copies the agent's state into this struct before Update runs, so Update works on one
        /// snapshot and never reads the agent directly.
        /// </summary>
        public void PreUpdateSync(Entity entity, NavMeshAgentWrapper agentWrapper, in ECTransform transform)
        {
            NavMeshAgent_enabled = agentWrapper.Enabled;
            Velocity = agentWrapper.Velocity;
            NavMeshAgent_remainingDistance = agentWrapper.RemainingDistance;
            NavMeshAgent_speed = agentWrapper.Speed;
            NavMeshAgent_pathPending = agentWrapper.PathPending;
            NavMeshAgent_pathEndPosition = agentWrapper.PathEndPosition;
            NavMeshAgent_stoppingDistance = agentWrapper.StoppingDistance;
            // While ghosting the agent holds no avoidance; the configured type is kept to restore.
            if (agentWrapper.AvoidanceType != ObstacleAvoidanceType.NoObstacleAvoidance)
                AvoidanceType = agentWrapper.AvoidanceType;
            NavMeshAgent_pathStatus = agentWrapper.PathStatus;
            NavMeshAgent_obstacleAvoidanceType = agentWrapper.AvoidanceType;
            NavMeshAgent_Radius = agentWrapper.Radius;
            NavMeshAgent_hasPath = agentWrapper.HasPath;

            // Cached once per sync so the on-navmesh check is not repeated inside Update.
            CachedIsOnNavMesh = agentWrapper.IsOnNavMesh(1.0f);
        }

        /// <summary>
        /// Writes changed fields back to the agent after Update. Nothing is written while the agent
        /// is disabled, and the dirty bits stay set until a later enabled frame.
        /// </summary>
        public void PostUpdateSync(Entity entity, NavMeshAgentWrapper agentWrapper)
        {
            if (!NavMeshAgent_enabled)
            {
                return;
            }

            if ((Dirty & NavPathDirty.Speed) != 0)
            {
                agentWrapper.Speed = NavMeshAgent_speed;
                // Clearing the bit means the speed is pushed to the agent only once per SetSpeed
                // call.
                Dirty &= ~NavPathDirty.Speed;
            }

            if ((Dirty & NavPathDirty.ObstacleAvoidanceType) != 0)
            {
                // This bit is not cleared, and UpdateStuckAndGhost sets it every frame the agent
                // is enabled, so the avoidance type is written on each of those frames.
                agentWrapper.AvoidanceType = NavMeshAgent_obstacleAvoidanceType;
            }
        }

        /// <summary>
        /// Only marks the speed for the next PostUpdateSync, and the agent does not see it before
        /// then.
        /// </summary>
        public void SetSpeed(float speed)
        {
            NavMeshAgent_speed = speed;
            Dirty |= NavPathDirty.Speed;
        }

        /// <summary>
        /// The default rotation of positive infinity stands for no specific end rotation. The
        /// request is only recorded here and is applied elsewhere when HasMoveRequest is seen.
        /// </summary>
        public void MoveTo(float3 position, float rotation = float.PositiveInfinity, float arrivalDistance = 0.0f, bool enableLost = false)
        {
            HasMoveRequest = true;
            MoveRequestPosition = position;
            MoveRequestRotation = rotation;
            MoveRequestArrivalDistance = arrivalDistance;
            EnableLost = enableLost;
        }

        /// <summary>
        /// Leaves MoveRequestPosition and MoveRequestRotation unchanged, so they keep whatever an
        /// earlier position request set.
        /// </summary>
        public void MoveTo(Entity room, bool countTowardsCapacity, float arrivalDistance = 0.0f, bool enableLost = false)
        {
            HasMoveRequest = true;
            MoveRequestRoom = room;
            MoveRequestCountTowardsCapacity = countTowardsCapacity;
            MoveRequestArrivalDistance = arrivalDistance;
            EnableLost = enableLost;
        }

        /// <summary>
        /// The order matters: path readiness, then the partial-path check, then the kinematic edge,
        /// then arrival, then rotation, then stuck and ghost, then animation. Each later step reads
        /// flags that the earlier ones set this frame.
        /// </summary>
        public void Update(float time, float deltaTime, float unscaledDeltaTime, float3 avoidanceForce)
        {
            if (OutOfNavmeshError)
            {
                // Note that Position is set outside of Update in DOTS.
                return;
            }

            // wait until path is ready if using NavMesh
            UpdatePathReady(unscaledDeltaTime);

            // While a path request is in flight, the agent counts as navigating and nothing else
            // is updated this frame.
            if (NavMeshAgent_enabled && NavMeshAgent_pathPending)
            {
                IsNavigating = true;
                return;
            }

            if (NavMeshAgent_pathStatus == NavMeshPathStatus.PathPartial)
            {
                // Work around for pathfinding <-> NavMeshHit issues!
                PathfindFailed = true;
                // A partial path is turned into a new move request to the furthest reachable
                // point, so the agent goes as far as it can.
                MoveTo(NavMeshAgent_pathEndPosition);
            }
            else
            {
                PathfindFailed = false;
            }

            // Velocity is captured before UpdateKinematicEdge may overwrite it, so speed and stuck
            // detection use the synced agent velocity.
            var velocity = Velocity;

            UpdateKinematicEdge(deltaTime, avoidanceForce);

            UpdateReached(time);

            if (IsNavigating)
            {
                CapSpeed();

                UpdateRotation();
            }

            // A non-navigating agent counts as speed zero, so it never builds up the stuck timer.
            var speed = !IsNavigating ? 0.0f : math.length(velocity);

            UpdateStuckAndGhost(speed, deltaTime);

            UpdateAnimMultiplier(speed, deltaTime);
        }

        // In an edge case the agent has started moving to a new location, but it hasn't yet gotten a path
        // so for a single frame the agent remains still whilst still claiming that it's navigating and that its speed is non-zero
        // The most telling factor that we are in this invalid state is that the agents position has not currently updated
        // I have opted to simply skip this frame rather than devote more time targeting this edge case
        private void UpdatePathReady(in float unscaledDeltaTime)
        {
            // On the first frame after a new path, velocity is aimed straight at LostDestination
            // and scaled by speed. For example, a target 2 units away at speed 3 gives a velocity
            // length of 6. This is not normalized.
            if (!IsPathReady)
            {
                UnityEngine.Assertions.Assert.IsTrue(IsNavigating);
                Velocity = (LostDestination - Position) * NavMeshAgent_speed;
                IsPathReady = true;

                return;
            }

            // If the path is invalid while the agent is still on the navmesh, it is flagged as out
            // of navmesh. Update then returns early on every later frame until the flag is
            // cleared.
            if (NavMeshAgent_pathStatus == NavMeshPathStatus.PathInvalid && CachedIsOnNavMesh)
            {
                Velocity = (LostDestination - Position) * NavMeshAgent_speed;
                OutOfNavmeshError = true;
                return;
            }

            if (NavMeshAgent_pathPending)
            {
                IsNavigating = true;
                return;
            }
        }

        private void UpdateKinematicEdge(float deltaTime, float3 avoidanceForce)
        {
            // Check if we have recently gone over a kinematic triangle based navsurface
            if (InWaypointKinematicEdge)
            {
                // IsOnNavMesh may endlessly return true if it's more than Max Slope above the navmesh... and no data is associated with such a context...
                if (Bounds2D.TestPointInside(WaypointBounds, Position.xz))
                {
                    Velocity = (LostDestination - Position) * NavMeshAgent_speed;
                    OutOfNavmeshError = true;
                    return;
                }

                // Off the navmesh, the agent steers along its facing at agent speed plus the
                // avoidance magnitude. The velocity blends toward that target at 10 per second.
                // For example, at a deltaTime of 0.016 this keeps 84% of the old horizontal
                // velocity.
                var forwards = Math.ForwardsFromAngleAxis2(Rotation);
                var speed = NavMeshAgent_speed + math.length(avoidanceForce);
                var targetVelocity = forwards * speed;
                var acc = 10.0f; // How fast we want to stop / or that we can accelerate to get back on track;
                var scaledDampedAvoidanceForce = avoidanceForce * deltaTime * 2.0f;
                // The Y component is zeroed so off-mesh movement stays on the horizontal plane.
                Velocity = new float3(Velocity.x, 0.0f, Velocity.z) * (1.0f - deltaTime * acc) + targetVelocity * deltaTime * acc + scaledDampedAvoidanceForce;

                return;
            }

            // IsOnNavMesh may endlessly return true if it's more than Max Slope above the navmesh... and no data is associated with such a context...
            var isOnNavMesh = NavMeshAgent_pathStatus == NavMeshPathStatus.PathPartial || CachedIsOnNavMesh;
            var wasOutOfNavmeshError = OutOfNavmeshError;
            OutOfNavmeshError = !isOnNavMesh;
            
            // Surface bounds are fetched only on the frame the error first appears, and this sets
            // whether the next frames use kinematic-edge movement.
            if (OutOfNavmeshError && !wasOutOfNavmeshError)
            {
                ReachedWaypoint = false;
                WaypointBounds = ECNavMeshSystem.GetNavSurfaceBounds(Position, 1.5f, out InWaypointKinematicEdge);
            }
        }

        private void UpdateReached(in float time)
        {
            var reachedDestination = ReachedDestination();
            if (!ReachedTarget && reachedDestination)
            {
                if (IsRotationValid)
                {
                    // we have to finish its rotation before taking the agent off the navmesh, or it will flip back to default orientation

                    // The deadline is set once, on the frame of arrival, and kept until the rotation is done.
                    if (!RotatingToArrivalRotation)
                    {
                        ArrivalRotationDidTime = time + TimeToRotate;
                    }
                    RotatingToArrivalRotation = true;
                }
                else
                {
                    if (NavMeshAgent_pathStatus != NavMeshPathStatus.PathComplete && !OutOfNavmeshError)
                    {
                        PathfindFailed = true;
                    }
                    IsNavigating = false;
                }
            }

            if (IsRotationValid)
            {
                // Completion also resets TimeToRotate to infinity and ArrivalTime to 0, ready for
                // the next journey.
                if (RotatingToArrivalRotation && time > ArrivalRotationDidTime)
                {
                    RotatingToArrivalRotation = false;
                    IsNavigating = false;
                    ReachedTarget = true;

                    RotationArriving = 0.0f;
                    TimeToRotate = float.PositiveInfinity;
                    ArrivalTime = 0.0f;
                }
            }
        }

        private void UpdateRotation()
        {
            // If the agent is not rotatable, then the final velocity direction will be used when not navigating to a room.
            var forwards = Math.ForwardsFromAngleAxis2(Rotation);
            var rotationVelocity = Math.AngleAxis2FromForwardsXZ(Velocity);
            var deltaAngle = rotationVelocity - Rotation;
            var forwardDotVelocity = math.dot(forwards, Velocity);
            // Turning fully onto the velocity heading happens in both branches. The branch only
            // changes whether the new angle is reached as an offset or taken directly.
            if (forwardDotVelocity > 0.0f)
            {
                Rotation = Rotation + deltaAngle;
            }
            else
            {
                Rotation = rotationVelocity;
            }
            
            if (IsRotationValid)
            {
                // reset end rotations when getting close to target
                if (NavMeshAgent_remainingDistance <= ArrivalTime)
                {
                    EndRotation = float.PositiveInfinity;
                }

                // If we are close to our destination and have a specific rotation to reach, we need to make sure we slow down to reach the rotation in time
                var rotationMatters = IsRotationValid && NavMeshAgent_remainingDistance <= ArrivalTime;
                if (rotationMatters)
                {
                    TimeToRotate = Math.RotationArrivalTime(Rotation, EndRotation);
                    // Stores the distance at which the final approach began. The t below is
                    // measured against it.
                    ArrivalTime = NavMeshAgent_remainingDistance;
                }

                // Increment rotational movement as close to end destination as possible
                if (NavMeshAgent_remainingDistance <= TimeToRotate)
                {
                    var t = 1.0f;
                    if (TimeToRotate > 0.0f)
                    {
                        // t is the fraction of the final approach covered, divided by
                        // TimeToRotate. For example, with ArrivalTime 4, remaining 1 and
                        // TimeToRotate 0.5, t is (3/4)*2 = 1.5. The division is guarded only by
                        // remaining distance being positive, so ArrivalTime of 0 is not excluded.
                        t = (0.0f < NavMeshAgent_remainingDistance) ?
                        (((ArrivalTime - NavMeshAgent_remainingDistance) / ArrivalTime) * (1.0f / TimeToRotate)) : 1.0f;
                    }

                    if (EndRotation != Rotation)
                    {
                        Rotation = Math.NLerpAngleAxis2(Rotation, EndRotation, t);
                        Dirty |= NavPathDirty.Velocity | NavPathDirty.Rotation;
                    }

                    RotationArriving = t;
                }
            }
        }

        private void UpdateStuckAndGhost(in float speed, in float deltaTime)
        {
            if (!NavMeshAgent_enabled)
            {
                return;
            }

            // A multiplier above 0.9 is treated as full speed, so only a deliberate slow-down
            // lowers the stuck threshold.
            var multiplier = (SpeedMultiplier > 0.9f) ? 1.0f : SpeedMultiplier;
            // The agent counts as too slow when its actual speed is under a tenth of the expected
            // speed. For example, 0.25 against 3 counts, and 0.35 does not.
            var speedInvalid = 10 * speed < CurrentSpeed * multiplier;
            if (IsNavigating && speedInvalid && !IsStuck)
            {
                StuckTimer += deltaTime;
            }
            else
            {
                StuckTimer = 0.0f;
            }
            
            if (IsNavigating && NavMeshAgent_pathStatus != NavMeshPathStatus.PathComplete && !OutOfNavmeshError)
            {
                if (BlockedByCrowdTime > 0.0f)
                {
                    BlockedByCrowdTime -= deltaTime;
                }
            }

            // Zero or negative crowd time keeps the configured avoidance. Positive crowd time turns
            // avoidance off, clears the crowd time and starts 3 seconds of ghosting.
            if (BlockedByCrowdTime <= 0.0f)
            {
                NavMeshAgent_obstacleAvoidanceType = AvoidanceType;
                Dirty |= NavPathDirty.ObstacleAvoidanceType;
            }
            else
            {
                NavMeshAgent_obstacleAvoidanceType = ObstacleAvoidanceType.NoObstacleAvoidance;
                Dirty |= NavPathDirty.ObstacleAvoidanceType;

                BlockedByCrowdTime = 0.0f;
                GhostTimeLeft = 3.0f; // one second above animation length wait
            }

            if (GhostTimeLeft > 0.0f)
            {
                GhostTimeLeft -= deltaTime;
            }
        }

        private void CapSpeed()
        {
        }

        private void UpdateAnimMultiplier(in float speed, in float deltaTime)
        {
            // The multiplier rises when the agent moves at least as fast as CurrentSpeed and falls
            // otherwise, at CurrentSpeed/12*1000 per second. It never drops below 1.
            var sign = (CurrentSpeed <= speed) ? 1.0f : -1.0f;
            MoveAnimMultiplier = math.max(1.0f, MoveAnimMultiplier + deltaTime * sign * (CurrentSpeed / 12.0f) * 1000.0f);

            if (CurrentSpeed == 0)
            {
                // At zero CurrentSpeed the rate term above is zero, so this slowly decays the
                // multiplier toward MoveAnimMultiplierMaxIdle. It cannot fall below that value.
                MoveAnimMultiplier = math.max(MoveAnimMultiplierMaxIdle, MoveAnimMultiplier - deltaTime);
            }
        }

        private void UpdateFinalRotation(float time)
        {
            // testing rotation monitors
            RotationMonitor.MonitorNavPathAngle(Rotation);
        }
    }
}
