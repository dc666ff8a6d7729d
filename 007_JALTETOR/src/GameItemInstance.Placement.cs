using System.Collections.Generic;
using UnityEngine;

namespace JALTETOR;

/// <summary>
/// The item's state while the level editor moves it: its placement checks, its room template and
/// the prefabs named in its custom properties.
/// </summary>
public partial class GameItemInstance
{
	public ItemPreplaceValidationData PreplaceValidationData;

	/// <summary>
	/// Radii of the item's overlap test points, or null when it has none.
	/// </summary>
	public float[] PreplaceOverlapRadii;

	public GameObject DestroyBounds;

	public bool ignorePreplaceMaterial;

	public bool MovementEffectShown { get; private set; }

	public bool CanInteract { get; private set; } = true;

	public RoomTemplate RoomTemplate { get; set; }

	/// <summary>
	/// The room the item belongs to, when it is part of one.
	/// </summary>
	public RoomInstance ParentRoom { get; set; }

	public bool IsPlacing { get; private set; }

	public readonly Dictionary<string, GameObject> CustomProperties = new Dictionary<string, GameObject>();

	public string CategoryId => Definition != null ? Definition.CategoryId : null;

	public bool IsEquipped { get; set; }

	/// <summary>
	/// Called on each placement step of the item (on spawn after a copy).
	/// </summary>
	public readonly List<IPlacementDelegate> PlacementDelegates = new List<IPlacementDelegate>();

	/// <summary>
	/// The item the sell and asset events name: the item itself.
	/// </summary>
	public GameItemInstance GetItem() => this;

	/// <summary>
	/// The item holding this one: its parent item, or null at the root.
	/// </summary>
	public GameItemInstance GetContainerItem() => ParentItem;

	public List<GameItemInstance> GetChildrenEntities(bool recursive)
	{
		var result = new List<GameItemInstance>();
		if (RoomTemplate == null)
			return result;
		foreach (var child in RoomTemplate.Children)
		{
			if (child != this && (recursive || child.ParentItem == this))
				result.Add(child);
		}
		return result;
	}

	public string DefinitionId => Definition != null ? Definition.InternalName : null;

	public GameObject GetCustomProperty(string name) => CustomProperties.TryGetValue(name, out var value) ? value : null;

	public void SetPosition(Vector3 worldPosition)
	{
		WorldPosition = worldPosition;
		if (GameObjectTransform != null)
			GameObjectTransform.position = worldPosition;
	}

	/// <summary>
	/// Takes the item's world position from its transform again.
	/// </summary>
	public void RefreshPos()
	{
		if (GameObjectTransform != null)
			WorldPosition = GameObjectTransform.position;
	}

	public void ShowMovementEffect() => MovementEffectShown = true;

	public void HideMovementEffect() => MovementEffectShown = false;

	public RoomTemplate GetRoomTemplate() => RoomTemplate;

	public void SetCanInteract(bool canInteract) => CanInteract = canInteract;

	public BELLENO.World.Rooms.Item.PlacementState PlacementState { get; private set; }

	public void SetPlacementState(BELLENO.World.Rooms.Item.PlacementState state) => PlacementState = state;

	public void StartPlace() => IsPlacing = true;

	public void EndPlace(bool placed) => IsPlacing = false;
}
