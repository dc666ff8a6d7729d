using UnityEngine;

namespace JALTETOR
{
	public class ShowHideLegacyAnimRunner : MonoBehaviour
	{
	}
}
