using System.Collections.Generic;
using UnityEngine;

namespace JALTETOR;

/// <summary>
/// Keeps the items whose floor area's effects depend on them.
/// </summary>
public class FloorAreaEffectController : MonoBehaviour
{
	public static FloorAreaEffectController Instance { get; private set; }

	private readonly HashSet<GameItemInstance> _dependentItems = new HashSet<GameItemInstance>();

	private void Awake() => Instance = this;

	public void UpdateEffectsAreaDependency(GameItemInstance item) => _dependentItems.Add(item);

	public void RemoveEffectsAreaDependency(GameItemInstance item) => _dependentItems.Remove(item);
}
