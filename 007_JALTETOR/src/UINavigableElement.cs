using UnityEngine;

namespace JALTETOR
{
	public class UINavigableElement : MonoBehaviour
	{
	}
}
