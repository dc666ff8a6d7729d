using UnityEngine;

namespace JALTETOR
{
	public class SandboxWidgetSlider : MonoBehaviour
	{
	}
}
