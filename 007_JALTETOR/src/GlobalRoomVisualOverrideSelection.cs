/*
 * Keeps one chosen floor override ID and one chosen wall override ID per room definition, so every
 * room sharing a definition reads the same choice. The setter keys by the room instance's
 * definition and the getter takes a definition directly; any other customisation type is ignored
 * on set and reads back as 0.
 */
using System;
using System.Collections.Generic;
using JALTETOR.Save;
using BELLENO.Core;
using BELLENO.Core.Utils;

namespace JALTETOR;

public class GlobalRoomVisualOverrideSelection : MustCallDestroy, IGameSystem
{
    /// <summary>
    /// Keyed by definition, not by room instance, so a later set for the same definition replaces
    /// the earlier ID.
    /// </summary>
    private Dictionary<RoomDefinition, int> _visualFloorOverrideDictionary;

	private Dictionary<RoomDefinition, int> _visualWallOverrideDictionary;

	public void SetGlobalVisualOverride(ECustomisationType customisationType, RoomInstance roomInstance, IFloorAreaVisualOverrideDefinition visualOverrideDefinition)
	{
		if (visualOverrideDefinition == null)
		{
			throw new ArgumentNullException("visualOverrideDefinition");
		}
		switch (customisationType)
		{
		case ECustomisationType.RoomFloor:
			_visualFloorOverrideDictionary[roomInstance.Definition] = visualOverrideDefinition.ID;
			break;
		case ECustomisationType.Wall:
			_visualWallOverrideDictionary[roomInstance.Definition] = visualOverrideDefinition.ID;
			break;
		}
	}

	public int GetGlobalVisualOverride(ECustomisationType customisationType, RoomDefinition roomDefinition)
	{
		int value;
		switch (customisationType)
		{
		case ECustomisationType.RoomFloor:
			// TryGetValue leaves value at 0 for a definition never set, so 0 is what callers see
			// when no override was chosen.
			_visualFloorOverrideDictionary.TryGetValue(roomDefinition, out value);
			break;
		case ECustomisationType.Wall:
			_visualWallOverrideDictionary.TryGetValue(roomDefinition, out value);
			break;
		default:
			value = 0;
			break;
		}
		return value;
	}
}
