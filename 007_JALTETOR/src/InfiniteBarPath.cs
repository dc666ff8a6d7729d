using UnityEngine;

namespace JALTETOR
{
	/// <summary>
	/// The bar path of the marketing job: its area and the three points students are sent to.
	/// </summary>
	public class InfiniteBarPath
	{
		public Transform transform;
		public Transform transform2;
		public Transform transform3;
	}
}
