using BELLENO.Core.Localisation;
using UnityEngine.AddressableAssets;

namespace JALTETOR
{
	/// <summary>
	/// The room kind a room is, or a course asks for: its definition, name, facility and icon.
	/// </summary>
	public class RoomConfig
	{
		public RoomDefinition RoomDefinition;

		public LocalisedString RoomName => RoomDefinition != null ? RoomDefinition.LocalisedName : new LocalisedString();

		public FacilityDefinition FacilityDefinition => RoomDefinition != null ? RoomDefinition.Facility : null;

		public AssetReferenceAtlasedSprite IconReferenceSafe => FacilityDefinition != null ? FacilityDefinition.IconReferenceSafe : null;
	}
}
