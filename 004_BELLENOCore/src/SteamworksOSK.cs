using System;
using UnityEngine;

namespace BELLENO.Core
{
	/// <summary>
	/// The component that stands for Steam's on-screen keyboard in the scene. _useDummyOSK is the
	/// check that tells it to use a stand-in keyboard instead of Steam's.
	/// </summary>
	public class SteamworksOSK : MonoBehaviour
	{
		public Func<bool> _useDummyOSK;
	}
}
