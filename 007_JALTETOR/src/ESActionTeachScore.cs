/*
 * Scoring system for the teaching action that holds lookups for nav paths, managed entity refs and
 * activity participants; OnCreate and UpdateInternal are empty, so these lookups are never
 * assigned here.
 */
using Unity.Burst;
using Unity.Collections;
using Unity.Entities;
using Unity.Jobs;
using BELLENO.Core;
using BELLENO.Core.Addressables;
using BELLENO.Core.Entities;
using UnityEngine;

namespace JALTETOR
{
	public class ESActionTeachScore : ESActionScoreSystem, ISystemDebugPauseWithGame
	{
		private ComponentDataFromEntity<ECNavPath> _cfeNavPaths;
		private ComponentDataFromEntity<ECManagedEntityRef> _cfeManagedEntities;
		private ComponentDataFromEntity<ECAcademicActivityParticipant> _cfeParticipants;

		protected override void OnCreate()
		{
		}

		/// <summary>
		/// Returns false for every room.
		/// </summary>
		static bool IsRoomValid(RoomInstance room)
		{
			return false;
		}
		
		protected override void UpdateInternal()
		{
		}
		
		public ESActionTeachScore()
		{
		}
	}
}
