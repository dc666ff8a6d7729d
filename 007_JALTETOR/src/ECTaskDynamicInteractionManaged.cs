using Unity.Entities;
using UnityEngine;

namespace JALTETOR;

/// <summary>
/// A class rather than a struct, so it is a managed component and cannot be used from
/// Burst-compiled jobs.
/// </summary>
public class ECTaskDynamicInteractionManaged : IComponentData
{
	public bool JoinRequested;

	public DynamicInteractionHandle Handle;

	public bool Triggered;
}
