using UnityEngine;

namespace JALTETOR
{
	public class SandboxCreateNewLevelInspector : MonoBehaviour
	{
	}
}
