using UnityEngine;

namespace JALTETOR
{
	/// <summary>
	/// The cascaded shadow map component on a camera; turning it off and on again rebuilds its data.
	/// </summary>
	public class CSMManager : MonoBehaviour
	{
	}
}
