/*
 * Asset with an ID and a serialized name; SetEnabled leaves the item unchanged.
 */
using BELLENO.Core.Serialisation;
using UnityEngine;

namespace JALTETOR
{
	public class PropTransformDefinition : ScriptableObjectWithID
	{
		[SerializeField]
		private string _name;

		public void SetEnabled(GameObject item, bool enabled)
		{
		}
	}
}
