using UnityEngine;

namespace JALTETOR
{
	public class ZoningMenu : MonoBehaviour
	{
	}
}
