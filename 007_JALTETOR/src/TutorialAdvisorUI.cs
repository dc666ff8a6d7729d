using UnityEngine;

namespace JALTETOR
{
	public class TutorialAdvisorUI : MonoBehaviour
	{
	}
}
