using UnityEngine;

namespace JALTETOR
{
	public class TimetableMenu : MonoBehaviour
	{
	}
}
