using BELLENO.Core.Localisation;
using BELLENO.Core.Serialisation;
using UnityEngine;
using UnityEngine.AddressableAssets;
using UnityEngine.Serialization;

namespace JALTETOR
{
	public class RoomType : ScriptableObjectWithID
	{
		public string DisplayName
		{
			get
			{
				// Yields null when no localised name is assigned.
				var localisedString = this.Name;
				return localisedString != null ? localisedString.ToString() : null;
			}
		}

		/// <summary>
		/// Keeps assets saved under the old field name loading; that name now belongs to the
		/// read-only property above.
		/// </summary>
		[FormerlySerializedAs("DisplayName")]
		public LocalisedString Name;

		public AssetReferenceAtlasedSprite IconReference;

		public Sprite EventThumbnail;

		public AssetReferenceAtlasedSprite EventThumbnailReference;

		/// <summary>
		/// True for a room type that is a variant of another.
		/// </summary>
		public bool IsSubType;

		/// <summary>
		/// No room type.
		/// </summary>
		public static RoomType None => null;
	}
}
