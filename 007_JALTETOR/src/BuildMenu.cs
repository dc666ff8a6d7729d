using UnityEngine;

namespace JALTETOR
{
	/// <summary>
	/// The build menu: which layout is placing with the cursor.
	/// </summary>
	public class BuildMenu : MonoBehaviour
	{
		public BuildLayout.ELayoutType Layout { get; private set; }

		public bool IsPlacing { get; private set; }

		public void SetMenu(BuildLayout.ELayoutType layout, bool enable)
		{
			Layout = layout;
			IsPlacing = enable;
		}
	}
}
