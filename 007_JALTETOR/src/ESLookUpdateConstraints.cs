/*
 * Client-side system in ShootPresentationSync whose ShouldRun gate uses the same check as
 * ESLookSearch: true only when ClientData reports InGame for both client and game state.
 */
using BELLENO.Core;
using Unity.Entities;

namespace JALTETOR;

[UpdateInGroup(typeof(ShootPresentationSync))]
public class ESLookUpdateConstraints : SystemBase, ISystemPauseWithGameConditional
{
	private int _updateFrameCount;

	private int _nextUpdateFrame;

	public bool ShouldRun
	{
		get
		{
			if (base.World.IsClient())
			{
				ClientData singleton = GetSingleton<ClientData>();
				return singleton.World.Is() && singleton.ClientState == EClientState.InGame && singleton.ClientGameState == EClientGameState.InGame;
			}
			return false;
		}
	}

	public void OnPostLoad()
	{
	}

	protected override void OnUpdate()
	{
	}
}
