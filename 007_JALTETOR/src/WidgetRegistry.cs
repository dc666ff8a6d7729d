using UnityEngine;

namespace JALTETOR
{
	public class WidgetRegistry : MonoBehaviour
	{
	}
}
