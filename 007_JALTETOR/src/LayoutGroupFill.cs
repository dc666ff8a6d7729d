using UnityEngine;

namespace JALTETOR
{
	/// <summary>
	/// A layout element that fills its row of an inspector page up to the width it is asked for.
	/// </summary>
	public class LayoutGroupFill : MonoBehaviour
	{
		public float DesiredWidth { get; private set; }

		public void SetDesiredWidth(float width)
		{
			DesiredWidth = width;
		}
	}
}
