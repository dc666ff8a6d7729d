using UnityEngine;

namespace JALTETOR
{
	public class UIPlatformAvatarImage : MonoBehaviour
	{
	}
}
