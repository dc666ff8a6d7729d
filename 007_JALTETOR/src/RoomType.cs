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

		/// <summary>
		/// The overview panel prefab the inspector shows for rooms of this type.
		/// </summary>
		public WidgetBase LocationOverview;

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

		/// <summary>
		/// The door and door-mount room types, set when the room type assets load.
		/// </summary>
		public static RoomType DOOR;
		public static RoomType DOOR_MOUNT;

		/// <summary>
		/// The staff room type: the one the loaded level's campus config names.
		/// </summary>
		public static RoomType StaffRoom => LevelManager.Instance?.LevelConfig?.CampusConfig?.StaffRoomType;

		/// <summary>
		/// The room types that sit directly inside this one.
		/// </summary>
		public RoomType[] AdultChildren;

		/// <summary>
		/// One of the room types directly inside this one, picked at random; null when there is
		/// none.
		/// </summary>
		public RoomType GetRandomAdultChild()
		{
			if (AdultChildren == null || AdultChildren.Length == 0)
			{
				return null;
			}
			return AdultChildren[Random.Range(0, AdultChildren.Length)];
		}

		/// <summary>
		/// Whether this type is one of the types or a child type of one of them.
		/// </summary>
		public bool IsSubTypeOf(RoomType[] types)
		{
			if (types == null)
				return false;
			foreach (var type in types)
			{
				if (type == null)
					continue;
				if (type == this || (type.AdultChildren != null && System.Array.IndexOf(type.AdultChildren, this) >= 0))
					return true;
			}
			return false;
		}
	}
}
