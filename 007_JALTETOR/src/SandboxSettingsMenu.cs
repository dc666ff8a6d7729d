using UnityEngine;

namespace JALTETOR
{
	public class SandboxSettingsMenu : MonoBehaviour
	{
	}
}
