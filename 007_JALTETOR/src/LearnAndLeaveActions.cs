/*
 * Declares the types behind two character actions: a learn action with a score system and a
 * saveable state struct, and a leave action made of a component and a start system. Save returns
 * the learn action's state as a SaveData value, and Load takes one back and produces the action
 * entity.
 */
using System;
using System.Runtime.InteropServices;
using BELLENO.Core;
using BELLENO.Core.GOOSE;
using Unity.Entities;
using Unity.Profiling;
using UnityEngine;

namespace JALTETOR
{
	/// <summary>
	/// Derives from the score-system base and also implements ISystemDebugPauseWithGame.
	/// </summary>
	public class ESActionLearnScore : ESActionScoreSystem, ISystemDebugPauseWithGame
	{
		// Fields
		private ComponentDataFromEntity<ECAcademicActivityParticipant> _cfeParticipants;

		private ComponentDataFromEntity<ECNavPath> _cfeNavPaths;

		private EntityQuery _query;

		private ProfilerMarker _profilerMarker;

		// Methods
		protected override void OnCreate() { }

		protected override void UpdateInternal() { }

		private static bool IsClassReady(AcademicActivityInstance activity) { return default; }

		public ESActionLearnScore() { }
	}

	public class ActionLearn : ActionBase
	{
		/// <summary>
		/// Save returns this state, and Load takes it as an [In] ref parameter, a read-only
		/// reference.
		/// </summary>
		public struct SaveData
		{
			// Fields
			public float Score;

			public Boolean ClassIsReady;

			public Boolean ClassWasReady;

			public Boolean HeadingToNextLesson;

			public Int32 RoomID;

			public Int32 ActivityID;
		}

		// Properties
		protected override ActionType Type
		{
			get { return default; }
		}

		// Fields
		[SerializeField]
		private float _timeToLeaveBeforeEnd;

		[SerializeField]
		private GraphDefinition _classNotReadyGraph;

		// Methods
		public override void Create(Entity actionEntity, Entity characterEntity) { }

		public static SaveData Save(Entity actionEntity) { return default; }

		/// <summary>
		/// Because actionEntity is an out parameter, the method must assign it before every normal
		/// return.
		/// </summary>
		public static void Load(Entity character, [In] ref SaveData saveData, CharacterActionLoadContext context, out Entity actionEntity) { actionEntity = default; }

		public ActionLearn() { }
	}

	/// <summary>
	/// Pairs the leaving Reason with one Int32 graph ID for each listed staff, student, mole or
	/// patient outcome.
	/// </summary>
	public struct ECActionLeave : IComponentData
	{
		// Fields
		public ECLeavingCampus.EReason Reason;

		public Int32 GraphStaffFired;

		public Int32 GraphStaffResigned;

		public Int32 GraphStaffOnTour;

		public Int32 GraphStudenDropout;

		public Int32 GraphStudentExpelled;

		public Int32 GraphStudentFailed;

		public Int32 GraphStudentGraduated;

		public Int32 GraphRevealedMole;

		public Int32 GraphPatientTreated;

		// Methods
		public Int32 GetGraphID() { return default; }
	}

	/// <summary>
	/// Uses the command-buffer form of Update, taking an EntityCommandBuffer.
	/// </summary>
	public class ESActionLeaveStart : ESActionStartSystem, ISystemDebugPauseWithGame
	{
		// Fields
		private EntityQuery _query;

		private ProfilerMarker _profilerMarker;

		// Methods
		protected override void Update(EntityCommandBuffer ecb) { }

		public ESActionLeaveStart() { }
	}
}
