using UnityEngine;

namespace JALTETOR
{
	public class SandboxSettingsContainerUI : MonoBehaviour
	{
	}
}
