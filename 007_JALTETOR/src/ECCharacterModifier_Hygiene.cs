/*
 * ECS component holding a hygiene modifier's Amount and EndTime. GetValue returns a ref to
 * attributes.Hygiene so callers edit it in place.
 */
using Unity.Entities;
using UnityEngine.Scripting;

namespace JALTETOR;

[Preserve]
public struct ECCharacterModifier_Hygiene : ICharacterModifier_Attribute, IComponentData
{
	public ref AttributeValue GetValue(ref ECCharacterAttributes attributes) => ref attributes.Hygiene;

	public float Amount { get; set; }

	public float EndTime { get; set; }

	/// <summary>
	/// Returns 0 whatever the attributes hold.
	/// </summary>
	public float GetMultiplier(in ECCharacterAttributes attributes)
	{
		return 0f;
	}
}
