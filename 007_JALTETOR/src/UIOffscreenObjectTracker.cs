using UnityEngine;

namespace JALTETOR
{
	public class UIOffscreenObjectTracker : MonoBehaviour
	{
	}
}
