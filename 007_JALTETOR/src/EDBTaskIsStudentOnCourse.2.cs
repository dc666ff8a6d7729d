/*
 * Buffer element for one EDBTaskIsStudentOnCourse task in a graph. It holds a Course entity
 * reference, success and failure transitions, serialized graph identifiers and an update timer.
 */
using System;
using BELLENO.Core.Entities;
using BELLENO.Core.GOOSE;
using Unity.Entities;
using Unity.Properties;
using UnityEngine;

namespace JALTETOR
{
	[Serializable]
	public struct EDBTaskIsStudentOnCourse : ITaskComponent, IBufferElementData, IComponentTimer
	{
		/// <summary>
		/// Always returns false, unlike EDBTaskJoinActivity, which returns true.
		/// </summary>
		public bool KeepRunningIfComplete
		{
			get
			{
				return false;
			}
		}

		public EntityBlittable Course;

		public TransitionBlittable TransitionOnSuccess;

		public TransitionBlittable TransitionOnFail;

		[field: SerializeField]
		[CreateProperty]
		public int DefinitionUID { get; set; }

		[field: SerializeField]
		[CreateProperty]
		public int IdxInGraph { get; set; }

		[field: SerializeField]
		[CreateProperty]
		public float UpdateTimer { get; set; }
	}
}
