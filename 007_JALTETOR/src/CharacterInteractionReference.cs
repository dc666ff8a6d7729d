using Unity.Entities;

namespace JALTETOR;

/// <summary>
/// One interaction a character holds on an item, and the state it is in.
/// </summary>
public struct CharacterInteractionReference : IBufferElementData
{
	public InteractionInstance Interaction;

	public EInteractionState Type;
}
