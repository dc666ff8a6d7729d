using Unity.Entities;
using UnityEngine;

namespace JALTETOR
{
	/// <summary>
	/// Makes the model of a minion item from its item's prefab, named after the master item it is linked to.
	/// </summary>
	public static class ReferenceTransform
	{
		public static GameObject InstantiateLinked(GameItemDefinition definition, GameObject prefab, Entity master, Entity minion, bool instantiateInWorldSpace)
		{
			if (prefab == null)
				return null;
			GameObject instance = (GameObject)Object.Instantiate(prefab, null, instantiateInWorldSpace);
			instance.name = $"{prefab.name} (minion {minion.Index} of {master.Index})";
			return instance;
		}
	}
}
