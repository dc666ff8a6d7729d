/*
 * A game system that takes per-frame OnUpdate calls and pauses with the game, keeping a config, a
 * float spawn timer and an integer spawn count; Destroy overrides the MustCallDestroy base.
 */
using JALTETOR.BuildEvents.Build.GameItem;
using BELLENO.Core;
using BELLENO.Core.Utils;
using UnityEngine;

namespace JALTETOR;

public class WeedsManager : MustCallDestroy, IGameSystemUpdate, IGameSystem, ISystemPauseWithGame
{
	private WeedsManagerConfig _config;

	private float _timeToSpawn;

	private int _numSpawned;

	public override void Destroy()
	{
	}

	private void OnGameItemDestroy(Destroy e)
	{
	}

	private float GetNextSpawnTime()
	{
		return default(float);
	}

	public void OnUpdate()
	{
	}

	private void SpawnWeed()
	{
	}
}
