/*
 * Extends a room definition with yearly rent bounds, default rent, rent thresholds, rating steps
 * and a happiness modifier; DefaultRentPerYear still loads data saved under its former name.
 */
using BELLENO.Core.Serialisation;
using UnityEngine.Serialization;

namespace JALTETOR;

public class RoomAccommodationDefinition : RoomDefinition
{
    public int MinRentPerYear;
    [FormerlySerializedAs("DefaultCostPerYear")]
	public int DefaultRentPerYear;
	public int MaxRentPerYear;
	public int MinRentThreshold;
	public int MaxRentThreshold;
	public int RentRatingSteps;
	public int HappinessModifier;
}
