/*
 * Describes one club-level task entry in an entity's dynamic buffer. It holds the character entity
 * to query, the float slot for the result, graph bookkeeping IDs and an update timer.
 */
using Unity.Entities;
using BELLENO.Core.GOOSE;
using BELLENO.Core.Entities;

namespace JALTETOR
{
	[System.Serializable]
	public struct EDBTaskGetClubLevel : ITaskComponent, IBufferElementData, IComponentTimer
	{
		public EntityBlittable Target;

		public FloatBlittable StoreTo;

		/// <summary>
		/// This task does not ask to keep running once it has completed.
		/// </summary>
		public bool KeepRunningIfComplete => false;

		[Unity.Properties.CreateProperty]
		[field: UnityEngine.SerializeField]
		public int DefinitionUID { get; set; }

		[Unity.Properties.CreateProperty]
		[field: UnityEngine.SerializeField]
		public int IdxInGraph { get; set; }

		[Unity.Properties.CreateProperty]
		public float UpdateTimer { get; set; }
	}
}
