using System.Collections.Generic;
using UnityEngine;

namespace JALTETOR;

/// <summary>
/// A navigation scheduler: the areas it has been asked to scan again.
/// </summary>
public class NavWorksSchedulerEntry
{
	public readonly Queue<Bounds> PendingScans = new Queue<Bounds>();

	/// <summary>
	/// Asks for the area between min and max, around the position, to be scanned.
	/// </summary>
	public void RequestScan(Vector3 position, Vector3 min, Vector3 max)
	{
		Bounds bounds = new Bounds(position, Vector3.zero);
		bounds.Encapsulate(min);
		bounds.Encapsulate(max);
		PendingScans.Enqueue(bounds);
	}
}
