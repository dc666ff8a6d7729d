/*
 * ECS component recording a consultation's activity, XP gained, time in consultation and time
 * since the last one.
 */
using Unity.Entities;

namespace JALTETOR
{
	public struct ECMedicalConsultationInfo : IComponentData
	{
		public Entity Activity;

		public float XPGained;

		public float TimeInConsultation;

		public float TimeSinceLastConsultation;
	}
}
