/*
 * Runs the team sport setup task inside a graph-task execution system. Each update begins the
 * graph task and passes the system's current job dependency to the graph before the base update
 * runs. Start asks a shared manager for gameplay variables, using the playing-character count and
 * the ball's buffer index. Static helpers pick a character's goal by team and decide whether a
 * character wants to fight. They also record a fight against an opponent and find a point's
 * distance to a segment.
 */
using Unity.Entities;
using Unity.Mathematics;
using Unity.Profiling;
using System.Runtime.CompilerServices;
using BELLENO.Core;
using BELLENO.Core.GOOSE;

namespace JALTETOR
{ 

	public partial class ESExecuteTaskTeamSportsSetup : ESExecuteTask<EDBTaskTeamSportsSetup>, ISystemPauseWithGame
	{
		private EntityQuery _entityQuery;
		private ProfilerMarker _profilerMarker;
		protected override void UpdateAll()
		{
			{
				BeginGraphTask();
				// The graph gets the dependency before base.UpdateAll, so jobs scheduled before
				// this point are tied to it.
				_graph.AddJobHandleForProducer(base.Dependency);
			}
			base.UpdateAll();
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		private static void Start( Entity graphEntity, in ECGraph ecGraph, in EDBTaskTeamSportsSetup task, ref EDBControlTask control)
		{
			TeamSportCharsComponent charComp;
            charComp = TeamSportCharactersManager.Dependency.GetGameplayVariables(task.PlayingCharactersCount, task.Ball.IndexInBuffer);
        }

		private static Entity GetTargetGoal(TeamSportCharComponents character, Entity redTeam, Entity blueTeam, Entity redScore, Entity blueScore)
		{
			Entity target;
            // Red characters target redScore, and any other team value falls to blueScore.
            if(character.Team == TeamState.TeamRed)
            {
				target = redScore;
            }
            else
            {
				target = blueScore;
            }
            return target;
        }

		private static bool WantsToFight(TeamSportCharComponents source, TeamSportCharComponents target, TeamSportCharComponents king, EDBTaskTeamSportsSetup task)
		{
			// The checks run in order and stop at the first true one. For example, with a living
			// king on another team, if the source is 3 from the target and the king is 5 from it,
			// the result is true.
			bool wantsToFight =
				// Is not kinged
				!king.IsAlive ||
				// His team is king
				king.Team == source.Team ||
				// He is closer to this guy than the king is.
				math.distance(source.Position, target.Position) < math.distance(target.Position, king.Position) ||
                // He is within fight distance from the king.
                math.distance(source.Position, king.Position) < task.FightDistance;
			return wantsToFight;
        }

		private static void CallFight(TeamSportCharComponents character, TeamSportCharComponents opponent, bool createItem)
		{
			// The entry keyed by InFightTuple.UID is read, updated with the opponent and fight
			// state, then written back with SetData.
			TeamSportCharComponentsData data = character.GetData(character.InFightTuple.UID);
			data.Opponent = opponent.UID;
			data.FightState.SetState(true);
			character.SetData(character.InFightTuple.UID, data);
					
		}

        private static double FindDistanceToSegment(float3 position, float3 p1, float3 p2, out float3 closest)
        {
            var dx = p2.x - p1.x;
            var dz = p2.z - p1.z;

            float t = 0.0f;
            // When p1 and p2 share x and z, t stays 0 and the closest point is p1.
            if(dx != 0 || dz != 0)
            {
                // The projection uses only x and z, and t is clamped to 0..1. For example, with p1
                // (0,0,0), p2 (10,0,0) and position (4,0,3), t is 0.4, the closest point is
                // (4,0,0) and the distance is 3.
                t = ((position.x - p1.x)*dx + (position.z - p1.z)*dz) / (dx*dx + dz*dz);
                if (t > 1)
                    t = 1;
                else if (t < 0)
                    t = 0;
            }

            // Adding dy·t on the up axis places the closest point at the height interpolated
            // between p1 and p2. The distance itself is measured in full 3D.
            var distanceSquare = Unity.Mathematics.math.distancesq(position, closest = p1 + 
                new float3(dx, 0f, dz) * t +
                (p2.y - p1.y) * t * math.up());
            return math.sqrt(distanceSquare);
        }
    }
}
