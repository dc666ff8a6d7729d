using UnityEngine;

namespace JALTETOR
{
	public class TagInteractionTable : MonoBehaviour
	{
	}
}
