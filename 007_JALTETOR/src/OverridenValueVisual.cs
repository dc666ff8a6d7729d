/*
 * Component holding a serialized marker object and a bool SetState entry point.
 */
using UnityEngine;

namespace JALTETOR
{
	public class OverridenValueVisual : MonoBehaviour
	{
		[SerializeField]
		private GameObject _marker;

		private void Awake()
		{
		}

		public void SetState(bool state)
		{
		}
	}
}
