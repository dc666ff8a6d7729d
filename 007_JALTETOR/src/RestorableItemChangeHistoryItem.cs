using UnityEngine;

namespace JALTETOR;

/// <summary>
/// One undo record, holding enough to put an item back in the same place with the same rotation.
/// </summary>
public class RestorableItemChangeHistoryItem
{
	// Fields
	public int _itemID; // 0x10
	public GameItemDefinition _itemDeletedDefinition; // 0x18
	public FloorAreaInstance _itemFloorArea; // 0x20
	public Vector3 _itemWorldPosition; // 0x28
	public float _itemWorldRotation; // 0x34
}
