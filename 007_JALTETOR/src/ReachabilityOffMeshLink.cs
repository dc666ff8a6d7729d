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

	/// <summary> The item's jump points, where the links enter and leave it. </summary>
	public PointOfInterestRef _jumpEnterPOI = new PointOfInterestRef();
	public PointOfInterestRef _jumpExitPOI = new PointOfInterestRef();

	/// <summary> The link objects made for the item: the exit link of an item without ground, or its enter and exit links. </summary>
	public System.Collections.Generic.List<GameObject> _gameObjectsDefault;
	public System.Collections.Generic.List<GameObject> _gameObjectsExtra0;
	public System.Collections.Generic.List<GameObject> _gameObjectsExtra1;

	public bool IsGameObjectListInitialized() => _gameObjectsDefault != null || _gameObjectsExtra0 != null || _gameObjectsExtra1 != null;

	public void SetData(System.Collections.Generic.List<GameObject> gameObjectsDefault, System.Collections.Generic.List<GameObject> gameObjectsExtra0, System.Collections.Generic.List<GameObject> gameObjectsExtra1)
	{
		_gameObjectsDefault = gameObjectsDefault;
		_gameObjectsExtra0 = gameObjectsExtra0;
		_gameObjectsExtra1 = gameObjectsExtra1;
	}

	/// <summary> Destroys the link objects and forgets them. </summary>
	public void ClearData()
	{
		foreach (var list in new[] { _gameObjectsDefault, _gameObjectsExtra0, _gameObjectsExtra1 })
			if (list != null)
				foreach (var gameObject in list)
					if (gameObject != null)
						Object.Destroy(gameObject);
		SetData(null, null, null);
	}
}
