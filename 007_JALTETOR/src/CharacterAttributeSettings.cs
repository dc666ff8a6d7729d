/*
 * An asset with an ID that holds one gradient texture for character attributes.
 */
using BELLENO.Core.Serialisation;

namespace JALTETOR
{
	public class CharacterAttributeSettings : ScriptableObjectWithID
	{
            public UnityEngine.Texture2D GradientTexture;
	}
}
