using System.Linq;
using BELLENO.Core.Entities;
using UnityEngine;

namespace JALTETOR;

public partial class ItemSpawnAreaComponent
{
	/// <summary>
	/// True when no game item stands within MinDistance of the point (on the ground plane).
	/// </summary>
	private bool CheckMinDistances(Vector3 point)
	{
		foreach (GameItemInstance item in ManagedEntityDirectory.All.OfType<GameItemInstance>())
		{
			Vector3 offset = item.GameObjectTransform.position - point;
			offset.y = 0f;
			if (offset.magnitude < MinDistance)
			{
				return false;
			}
		}
		return true;
	}
}
