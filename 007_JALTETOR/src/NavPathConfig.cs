/*
 * Asset holding agent navigation tuning: default movement speed, move animation multiplier limits,
 * turn and acceleration speeds, the Unity obstacle avoidance type, nav mesh settings, a cost
 * colour scale, default waypoint configs and kinematic steering values.
 */
using System.Collections.Generic;
using BELLENO.Core.Navigation;
using BELLENO.Core.Serialisation;
using BELLENO.Core.Utils;
using UnityEngine;
using UnityEngine.AI;

namespace JALTETOR
{
    public class NavPathConfig : ScriptableObjectWithID
    {
        public float DefaultMovementSpeed = 4.5f;

        public float MoveAnimMultiplierMaxIdle = 0.4f;
        public float MoveAnimMultiplierChangeSpeed = 2.0f;

        public float TurnSpeed = 5.0f;
        public float AccelerationSpeed = 4.0f;

        public ObstacleAvoidanceType AvoidanceType = ObstacleAvoidanceType.NoObstacleAvoidance;

        public NavMeshSettings NavMeshSettings = new NavMeshSettings();
        public ColorScale CostColors;

        public List<NavWaypointConfig> DefaultWaypointConfigs;

        public float KinematicTTCMax = 2.0f;
        public float KinematicGoalForce = 2.0f;
        /// <summary>
        /// Keys run from (0, 1) to (1, 0), so the curve falls from 1 at input 0 to 0 at input 1.
        /// </summary>
        public SimpleCurveEvaluator KinematicTTCToForce = new SimpleCurveEvaluator(
                                                                new Keyframe( 0, 1 ),
                                                                new Keyframe( 1, 0 ) );
        /// <summary>
        /// 1/60, about 0.0167.
        /// </summary>
        public float KinematicUpdateTime = 1.0f / 60.0f;
    }
}
