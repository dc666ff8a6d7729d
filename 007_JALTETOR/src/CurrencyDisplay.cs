using UnityEngine;

namespace JALTETOR
{
	/// <summary>
	/// The part of a pop-up that shows the player's money.
	/// </summary>
	public class CurrencyDisplay : MonoBehaviour
	{
	}
}
