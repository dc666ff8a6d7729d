using UnityEngine;

namespace JALTETOR
{
	public class SaveIconUI : MonoBehaviour
	{
	}
}
