using UnityEngine;

namespace JALTETOR;

/// <summary>
/// Holds the link object together with the two endpoint objects it joins, so all three can be
/// handled as one unit.
/// </summary>
public class ReachabilityOffMeshLink
{
	// Fields
	public GameObject OffMeshLinkGameObject; // 0x10
	public GameObject EndPointGameObject1; // 0x18
	public GameObject EndPointGameObject2; // 0x20
}
