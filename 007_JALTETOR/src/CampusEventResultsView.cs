using UnityEngine;

namespace JALTETOR
{
	/// <summary>
	/// The screen that shows how a campus event went.
	/// </summary>
	public class CampusEventResultsView : MonoBehaviour
	{
		public enum EScreenAction
		{
			Success
		}
	}
}
