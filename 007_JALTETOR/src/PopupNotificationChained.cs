using UnityEngine;

namespace JALTETOR
{
	/// <summary>
	/// The part of a pop-up that shows the notifications chained after it.
	/// </summary>
	public class PopupNotificationChained : MonoBehaviour
	{
	}
}
