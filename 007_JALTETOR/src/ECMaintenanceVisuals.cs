/*
 * Managed ECS component, being a class, that holds an array of maintenance visual components.
 */
using Unity.Entities;

namespace JALTETOR
{
	public class ECMaintenanceVisuals : IComponentData
	{
		public MaintenanceVisualComponent[] Components;
	}
}
