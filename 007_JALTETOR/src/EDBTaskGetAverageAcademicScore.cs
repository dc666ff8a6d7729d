/*
 * Buffer element holding one average-academic-score task's runtime data: a blittable float slot
 * for the result, plus graph identifiers and an update timer, filled in by
 * TaskGetAverageAcademicScoreDefinition.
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
	public struct EDBTaskGetAverageAcademicScore : ITaskComponent, IBufferElementData, IComponentTimer
	{
		
		public FloatBlittable StoreTo;
		
		public bool KeepRunningIfComplete => false;
		
		[field: SerializeField]
		[CreateProperty]
		public int DefinitionUID { get; set; }
		
		[field: SerializeField]
		[CreateProperty]
		public int IdxInGraph { get; set; }
		
		[CreateProperty]
		public float UpdateTimer { get; set; }
	}
}
