using System;
using UnityEngine;

namespace JALTETOR
{
	public class SandboxWidgetSlider : MonoBehaviour
	{
		/// <summary>
		/// Serialized settings of an integer sandbox slider (GameModeSandboxConfig).
		/// </summary>
		[Serializable]
		public class SandboxWidgetSliderIntParams
		{
		}

		/// <summary>
		/// Serialized settings of a float sandbox slider (GameModeSandboxConfig).
		/// </summary>
		[Serializable]
		public class SandboxWidgetSliderFloatParams
		{
		}
	}
}
