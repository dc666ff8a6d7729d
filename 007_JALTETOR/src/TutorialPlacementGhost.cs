using UnityEngine;

namespace JALTETOR
{
	public class TutorialPlacementGhost : MonoBehaviour
	{
	}
}
