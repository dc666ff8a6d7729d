/*
 * Holds the environment rating calculators and item attribute maps for hygiene, temperature and
 * attractiveness, plus the room prestige map, and routes requests by attribute to the matching
 * object. Room recalculation first asks the prestige map for all rooms, then hands that single
 * list to each calculator. Destroy tears down the three calculators, and GetEnvironmentRating
 * combines a calculator's room total with the item map's last overall sum.
 */
using BELLENO.Core;
using BELLENO.Core.Input;
using BELLENO.Core.Logging;
using BELLENO.Core.Serialisation;
using BELLENO.Core.Utils;
using UnityEngine;

namespace JALTETOR;

public class EnvironmentAttributeMaps : MustCallDestroy, IGameSystemLateUpdate
{
	private EnvironmentRatingCalculator _environmentHygieneCalculators;
	private EnvironmentRatingCalculator _environmentTemperatureCalculators;
	private EnvironmentRatingCalculator _environmentAttractivenessCalculators;
	private RoomPrestigeMap _roomPrestigeMap;
	private ItemAttributeMap _hygieneMap;
	private ItemAttributeMap _temperatureMap;
	private ItemAttributeMap _attractivenessMap;
	private CampusState _campusState;
    private GameEvents _gameEvents;

    public RoomPrestigeMap RoomPrestigeMap => _roomPrestigeMap;
    public ItemAttributeMap HygieneMap => _hygieneMap;
    public ItemAttributeMap TemperatureMap => _temperatureMap;
    public ItemAttributeMap AttractivenessMap => _attractivenessMap;

    public void InitRoomPrestige()
    {
	    _roomPrestigeMap.InitRooms();
    }


	public void RecalculateAllCalculatorsForAllRooms()
	{
		// Rooms are found once and shared by all three calculators, so they all work on the same
		// set.
		var roomInstances = _roomPrestigeMap.FindAllRooms();
        _environmentHygieneCalculators.RecalculateAllCalculatorsForAllRooms(roomInstances);
        _environmentAttractivenessCalculators.RecalculateAllCalculatorsForAllRooms(roomInstances);
        _environmentTemperatureCalculators.RecalculateAllCalculatorsForAllRooms(roomInstances);

	}

	public ItemAttributeMap GetItemAttributeMap(EnvironmentAttributeMap.Attribute attribute)
	{
		switch (attribute)
		{
			case EnvironmentAttributeMap.Attribute.Hygiene: return HygieneMap;
			case EnvironmentAttributeMap.Attribute.Temperature: return TemperatureMap;
			case EnvironmentAttributeMap.Attribute.Attractiveness: return AttractivenessMap;
			// Other attributes have no item map and yield null.
			default: return null;
		}
	}

	public void OnLateUpdate()
	{
		EnvironmentAttributeMap._OnLateUpdate_Marker.Begin();
		

		EnvironmentAttributeMap._OnLateUpdate_Marker.End();
	}

    public override void Destroy()
    {
        DestroyIfValid(_environmentHygieneCalculators);
        DestroyIfValid(_environmentTemperatureCalculators);
        DestroyIfValid(_environmentAttractivenessCalculators);
    }

    private static void DestroyIfValid(MustCallDestroy target)
    {
        // Skips null calculators and ones already destroyed, so Destroy can run more than once
        // without destroying a calculator twice.
        if (target != null && !target.IsDestroyed)
            target.Destroy();
    }

    public EnvironmentRatingCalculator GetEnvironmentRatingCalculator(EnvironmentAttributeMap.Attribute attribute)
    {
        switch (attribute)
        {
            case EnvironmentAttributeMap.Attribute.Hygiene:
                return _environmentHygieneCalculators;
            case EnvironmentAttributeMap.Attribute.Temperature:
                return _environmentTemperatureCalculators;
            case EnvironmentAttributeMap.Attribute.Attractiveness:
                return _environmentAttractivenessCalculators;
            default:
                // Unknown attributes log a warning and return null despite the non-nullable return
                // type, so a caller such as GetEnvironmentRating would then dereference null.
                Log.Warning($"Unknown attribute: {attribute}");
                return null!;
		}
	}

    public int GetEnvironmentRating(EnvironmentAttributeMap.Attribute attribute, out int sum)
    {
        sum = GetEnvironmentRatingCalculator(attribute).GetRatingForAllRooms();
        // The reference value is the larger of MathUtils.ValueContinuity and the item map's
        // LastOverallSum, so it never drops below that constant. The raw sum also goes back to the
        // caller through the out parameter.
        return MathUtils.MapValueFloorInt(sum, Mathf.Max(MathUtils.ValueContinuity, GetItemAttributeMap(attribute).LastOverallSum), 0, 4, 11);
	}
}
