using UnityEngine;

namespace JALTETOR
{
	public class StaffListUI : MonoBehaviour
	{
	}
}
