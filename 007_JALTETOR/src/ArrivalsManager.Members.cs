using System.Collections.Generic;
using Unity.Entities;

namespace JALTETOR;

public partial class ArrivalsManager
{
	/// <summary>
	/// A manager of the level's arrivals, its methods found in the level's arrival method database.
	/// </summary>
	public ArrivalsManager(ArrivalMethodDatabase database)
	{
		_database = database;
		_availableMethodsCache = new List<ArrivalMethod>();
		_cacheMethods = new List<ArrivalMethod>();
	}

	/// <summary>
	/// The entities of the default world, where the arriving characters live.
	/// </summary>
	private EntityManager EntityManager => World.DefaultGameObjectInjectionWorld.EntityManager;
}
