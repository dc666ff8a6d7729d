/*
 * A ScriptableObjectWithID asset that lists skip states and holds Addressables references to a
 * debug menu prefab and a debug menu button prefab. Add and Remove each take another config but
 * have empty bodies.
 */
using System.Collections.Generic;
using BELLENO.Core.Serialisation;
using UnityEngine;
using UnityEngine.AddressableAssets;

namespace JALTETOR
{
	public class SkipStateManagerConfig : ScriptableObjectWithID
	{
		public List<SkipState> SkipStates;
		public AssetReferenceT<GameObject> DebugMenu;
		public AssetReferenceT<GameObject> DebugMenuButton;

		public void Add(SkipStateManagerConfig config)
		{
		}

		public void Remove(SkipStateManagerConfig config)
		{
		}
	}
}
