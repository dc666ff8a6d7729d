/*
 * Records when a career playthrough started, on which version, its ID and a list of DLC ints.
 * Static methods create one and convert it to and from save data.
 */
using System;
using System.Collections.Generic;
using BELLENO.Core;
using BELLENO.Core.VersionNumbering;

namespace JALTETOR;

using UnityEngine.Assertions;

public class CareerPlaythroughHistory
{
	public DateTime DatePlaythroughStarted;
	public VersionNumber VersionPlaythroughStarted;
	public int CareerPlaythroughID;
	public List<int> DLCs;

	public static CareerPlaythroughHistory CreateNew()
	{
		return null;
	}

	public static void Save(CareerPlaythroughHistory playthroughHistory, ref CareerPlaythroughHistorySaveData saveData)
	{
	}

	public static CareerPlaythroughHistory CreateFromSaveData(in CareerPlaythroughHistorySaveData saveData)
	{
		return null;
	}
}
