using UnityEngine;

namespace JALTETOR
{
	/// <summary>
	/// The icons of the customisation tabs, by category; the last is shown when none fits.
	/// </summary>
	public class CustomisationTabIcons : MonoBehaviour
	{
		public static CustomisationTabIcons instance;

		public Sprite[] customisationIconSprites = new Sprite[0];

		private void Awake()
		{
			instance = this;
		}
	}
}
