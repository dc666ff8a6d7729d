using UnityEngine;

namespace JALTETOR
{
	/// <summary>
	/// The icon shown over an item whose surrounding slots are obstructed.
	/// </summary>
	public class ObstructedIcon : MonoBehaviour
	{
		public void OnValidate()
		{
		}
	}
}
