/*
 * A MonoBehaviour whose Awake, OnDestroy and Update are Unity lifecycle callbacks run on the
 * component's GameObject.
 */
using static BELLENO.Core.PlatformUtils;
using UnityEngine;
using UnityEngine.InputSystem;
using UnityEngine.InputSystem.Users;

namespace BELLENO.Game
{
	public class InputDeviceFilterTestScript : MonoBehaviour
	{
		private void Awake()
		{
		}

		private void OnDestroy()
		{
		}

		private void Update()
		{
		}
	}
}
