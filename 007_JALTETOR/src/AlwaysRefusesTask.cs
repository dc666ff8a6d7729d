using System.Collections.Generic;
using Unity.Entities;

namespace JALTETOR;

/// <summary>
/// The jobs a character always refuses, or all of them.
/// </summary>
public struct AlwaysRefusesTask : IComponentData
{
	public bool RefusesAll;

	public List<StaffJobInstance> Jobs;

	public bool ContainsJob(StaffJobInstance job) => Jobs != null && Jobs.Contains(job);
}
