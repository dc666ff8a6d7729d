/*
 * Asset with an ID that stores a serialized array of colours as a palette.
 */
using BELLENO.Core.Serialisation;
using UnityEngine;

namespace JALTETOR
{
	public class ColourPaletteDefinition : ScriptableObjectWithID
	{
		[SerializeField]
		private Color[] _colors;

		public Color[] Colors
		{
			get
			{
				return null;
			}
		}
	}
}
