using System.Collections.Generic;
using Unity.Entities;

namespace JALTETOR;

/// <summary>
/// What relationship meetups read from an item: its holder, its collectible kind, its children and its caps.
/// </summary>
public partial class GameItemInstance
{
	public Entity Holder { get; set; }
	public Collectible Collectible { get; set; }
	public readonly Dictionary<ERelationType, int> MaxQuantityPerRelationshipLevel = new Dictionary<ERelationType, int>();

	public void GetAllChildItems(ref List<GameItemInstance> list)
	{
		foreach (var child in ChildrenItems)
		{
			list.Add(child);
			child.GetAllChildItems(ref list);
		}
	}

	/// <summary>
	/// A new, unplaced item of the same definition and type.
	/// </summary>
	public GameItemInstance CreateInstance() => new GameItemInstance(Definition, null, UnityEngine.Vector3.zero, 0f, false, null, false) { Type = Type };

	public int GetMaxQuantityPerRelationshipLevel(ERelationType relationType) =>
		MaxQuantityPerRelationshipLevel.TryGetValue(relationType, out var max) ? max : int.MaxValue;
}
