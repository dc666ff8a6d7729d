using UnityEngine;

namespace JALTETOR
{
	public class SubtitlesAnchor : MonoBehaviour
	{
	}
}
