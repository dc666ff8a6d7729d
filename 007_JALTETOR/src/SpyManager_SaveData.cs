/*
 * Saved spy state: days until the next assignment, arrays of student and mole IDs, the active
 * objective ID and the number assigned.
 */
using I2.Loc;
using BELLENO.Core;
using BELLENO.Core.GOOSE;
using UnityEngine.Profiling;
using UnityEngine;
using Unity.Entities;
using UnityEngine.Rendering;
using Unity.Collections;
using Object = UnityEngine.Object;

namespace JALTETOR;

public struct SpyManager_SaveData
{
	public int DaysUntilAssign;
	public int[] Students;
	public int[] Moles;
	public int ActiveObjectiveID;
	public int NumberAssigned;
}
