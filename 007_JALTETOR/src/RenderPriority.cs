using UnityEngine;

namespace JALTETOR
{
	/// <summary>
	/// The draw order given to the object it sits on.
	/// </summary>
	public class RenderPriority : MonoBehaviour
	{
		public enum RenderPriorities
		{
			Default,
			CharacterIcons
		}

		public int Priority;
	}
}
