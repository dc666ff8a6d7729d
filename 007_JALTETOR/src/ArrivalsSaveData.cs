/*
 * Saved arrivals state, made up of pending arrivals, arrival-method data and a default spawn
 * position.
 */
using BELLENO.Core.Utils;

namespace JALTETOR;

public struct ArrivalsSaveData
{
	public DynamicArray<PendingArrivalSaveData> PendingArrivals;

	public DynamicArray<ArrivalMethodSaveData> ArrivalMethods;

	public UnityEngine.Vector3 DefaultSpawnPoint;
}
