using System;
using BELLENO.Core.Entities;
using BELLENO.Core.GOOSE;
using Unity.Entities;
using Unity.Properties;
using UnityEngine;

namespace JALTETOR
{
	/// <summary>
	/// Runtime buffer element of the nav-lost task: stores a point between a character and the target it lost its path to.
	/// </summary>
	[Serializable]
	public struct EDBTaskGetNavLostInfo : ITaskComponent, IBufferElementData, IComponentTimer
	{
		public TransitionBlittable TransitionSuccess;

		public TransitionBlittable TransitionFail;

		public EntityBlittable SourceEntity;

		public EntityBlittable TargetEntity;

		/// <summary>
		/// Where between source and target the stored point lies (0 at the source, 1 at the target).
		/// </summary>
		public FloatBlittable Ratio;

		public Vector3Blittable StoreTo;

		/// <summary>
		/// Always false, so the task stops running once it has completed.
		/// </summary>
		public bool KeepRunningIfComplete => false;

		[CreateProperty]
		[field: SerializeField]
		public int IdxInGraph { get; set; }

		[CreateProperty]
		public float UpdateTimer { get; set; }

		[CreateProperty]
		[field: SerializeField]
		public int DefinitionUID { get; set; }
	}
}
