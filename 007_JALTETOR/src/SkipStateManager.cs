/*
 * Keeps a readonly config, a loading skip state, a debug menu GameObject, and two Addressables
 * load handles for GameObjects. The Destroy override and RegisterLoadCommand have empty bodies.
 */
using BELLENO.Core.Utils;
using UnityEngine;
using UnityEngine.ResourceManagement.AsyncOperations;

namespace JALTETOR
{
	public class SkipStateManager : MustCallDestroy
	{
		private readonly SkipStateManagerConfig _config;
		private SkipState _skipStateLoading;
	
		private GameObject _debugMenu;
		private AsyncOperationHandle<GameObject> _debugMenuOperation;
		
		private AsyncOperationHandle<GameObject> _debugMenuButtonOperation;
		
		public override void Destroy()
		{
		}

		private void RegisterLoadCommand(SkipState skipState)
		{
		}
	}
}
