using UnityEngine;

namespace JALTETOR
{
	public class UIRootCanvases : MonoBehaviour
	{
	}
}
