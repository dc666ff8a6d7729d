using UnityEngine;

namespace JALTETOR
{
	public class VideoTutorialMenu : MonoBehaviour
	{
	}
}
