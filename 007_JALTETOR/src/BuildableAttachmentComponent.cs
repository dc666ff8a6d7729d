using UnityEngine;

namespace JALTETOR
{
	/// <summary>
	/// Marks an item that is attached to a buildable (see GameItemDefinition.Components).
	/// </summary>
	public class BuildableAttachmentComponent : ScriptableObject
	{
	}
}
