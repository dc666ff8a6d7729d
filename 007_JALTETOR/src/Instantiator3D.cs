using UnityEngine;

namespace JALTETOR
{
	/// <summary>
	/// A modifier component that places a UI element's 3D content when it is made.
	/// </summary>
	public class Instantiator3D : MonoBehaviour
	{
	}
}
