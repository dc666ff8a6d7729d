/*
 * Unmanaged ECS component pairing a training definition id with a qualification definition id.
 */
using Unity.Entities;

namespace JALTETOR;

public struct ECTrainingInfo : IComponentData
{
	public StaffTrainingDefinitionID TrainingDefinition;

	public QualificationDefinitionID QualificationDefinition;
}
