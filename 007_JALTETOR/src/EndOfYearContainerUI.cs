using UnityEngine;

namespace JALTETOR
{
	/// <summary>
	/// The level UI's container of the end of year prompts (awards, course management).
	/// </summary>
	public class EndOfYearContainerUI : MonoBehaviour
	{
	}
}
