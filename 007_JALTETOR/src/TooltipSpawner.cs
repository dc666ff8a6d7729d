using UnityEngine;

namespace JALTETOR
{
	public class TooltipSpawner : MonoBehaviour
	{
	}
}
