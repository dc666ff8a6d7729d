using UnityEngine;

namespace JALTETOR
{
	/// <summary>
	/// A tool's user interface, as the tool manager stacks them.
	/// </summary>
	public class ToolUI : MonoBehaviour
	{
	}
}
