using UnityEngine;

namespace JALTETOR
{
	public class SandboxMenu : MonoBehaviour
	{
	}
}
