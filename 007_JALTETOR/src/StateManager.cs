using System.Collections.Generic;
using Unity.Entities;

namespace JALTETOR;

/// <summary>
/// The game's simulation world and the variation state chosen for each item definition.
/// </summary>
public static class StateManager
{
	public static readonly Dictionary<GameItemDefinition, int> VariationStates = new Dictionary<GameItemDefinition, int>();

	public static void Add(GameItemDefinition definition, int variationState) => VariationStates[definition] = variationState;

	public static World GetWorld() => World.DefaultGameObjectInjectionWorld;
}
