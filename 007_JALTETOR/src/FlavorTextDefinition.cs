/*
 * Serialized asset, identified through its ScriptableObjectWithID base, that stores a term and a
 * count; both public Get overloads and GetInternal return null.
 */
using BELLENO.Core.Serialisation;
using UnityEngine;

namespace JALTETOR
{
	public class FlavorTextDefinition : ScriptableObjectWithID
	{
		[SerializeField]
		private string			_term;
		[SerializeField]
		private int				_count;

		public string Get( object context )
		{
			return null;
		}
		
		public string Get( object context, ESex sex )
		{
			return null;
		}
		
		private string GetInternal( object context, ESex? sex )
		{
			return null;
		}
	}
}
