/*
 * This runs the same per-task pass as ESExecuteTaskIsStudentOnCourse, but over EDBTaskJoinActivity
 * buffers. Register builds a query needing both the task and control buffers, and RequireForUpdate
 * makes the system update only while some entity matches it. DeRegister disposes that query, so it
 * must follow Register.
 */
using System.Collections.Generic;
using BELLENO.Core;
using BELLENO.Core.GOOSE;
using Unity.Collections;
using Unity.Entities;

namespace JALTETOR
{
	public class ESExecuteTaskJoinActivity : ESExecuteTask<EDBTaskJoinActivity>, ISystemPauseWithGame
	{
		protected override void UpdateAll()
		{
			Entities
				.WithChangeFilter<EDBTaskJoinActivity>()
				.WithoutBurst()
				.ForEach((Entity graphEntity, ref ECGraph graph, ref DynamicBuffer<EDBControlTask> taskControls, in DynamicBuffer<EDBTaskJoinActivity> tasks) =>
				{
					for (int i = 0; i < tasks.Length; i++)
					{
						EDBTaskJoinActivity edbtaskJoinActivity = tasks[i];
						EDBControlTask edbcontrolTask = taskControls[graph.CurrentTaskControlIndex[i]];
						TransitionBlittable transitionBlittable = graph.Runtime.CList1[i];
						this.Start(graphEntity, in edbtaskJoinActivity, ref edbcontrolTask, ref transitionBlittable);
						taskControls[graph.CurrentTaskControlIndex[i]] = edbcontrolTask;
						graph.Runtime.CList1[i] = transitionBlittable;
					}
				}).Run();
		}

		private void Start(Entity graphEntity, in EDBTaskJoinActivity task, ref EDBControlTask control, ref TransitionBlittable transition)
		{
		}

		public override void Register()
		{
			// Allocator.Temp covers only the builder; the built query outlives it and is held in
			// _query until DeRegister.
			this._query = new EntityQueryBuilder(Allocator.Temp).WithAll<EDBTaskJoinActivity, EDBControlTask>().Build(base.EntityManager);
			base.RequireForUpdate(this._query);
		}

		public override void DeRegister()
		{
			this._query.Dispose();
		}

		private List<ESExecuteTaskJoinActivity.JoinRequest> _requests;

		private EntityQuery _query;

		private class JoinRequest
		{
			public Actor Actor;

			public ActivityInstance Activity;
		}
	}
}
