using UnityEngine;

namespace JALTETOR
{
	public class StarAwardMenuRewardView : MonoBehaviour
	{
	}
}
