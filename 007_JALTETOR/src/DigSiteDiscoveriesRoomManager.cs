using BELLENO.Core;
using JALTETOR.Save;

namespace JALTETOR;

/// <summary>
/// The discoveries of one dig site room: made by DigSiteDiscoveriesManager for each dig site room,
/// initialised from the manager's config, saved and restored with the level.
/// </summary>
public class DigSiteDiscoveriesRoomManager
{
	public RoomInstance Room { get; }

	public DigSiteDiscoveriesManagerConfig Config { get; private set; }

	public DigSiteDiscoveriesRoomManager(RoomInstance room)
	{
		Room = room;
	}

	/// <summary>
	/// Returns false when there is no room or no config to work from.
	/// </summary>
	public bool Initialize(DigSiteDiscoveriesManagerConfig config)
	{
		Config = config;
		return Room != null && config != null;
	}

	public void Save(ref DigSiteDiscoverySaveData.RoomManager saveData)
	{
	}

	public void Restore(DigSiteDiscoverySaveData.RoomManager saveData, int flooredFloorDistance, ManagedEntityDictionary managedEntities,
		DefinitionsDatabase definitionsDatabase, PermissiveMode permissiveMode)
	{
	}

	public void OnFloorDepthChange()
	{
	}

	public void RemoveListeners()
	{
	}

	public void Destroy()
	{
		Config = null;
	}
}
