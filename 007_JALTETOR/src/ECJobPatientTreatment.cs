using Unity.Entities;

namespace JALTETOR
{
	public struct ECJobPatientTreatment : IComponentData
	{
		public Entity Room;

		public Entity Activity;
	}
}
