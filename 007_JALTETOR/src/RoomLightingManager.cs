/*
 * Answers closed-room lighting lookups with the default environment from its lighting config,
 * whatever room is passed in, and removes its room open and close listeners when destroyed.
 */
using System;
using JALTETOR.BuildEvents.Build.Room;
using BELLENO.Core;
using BELLENO.Core.Utils;

namespace JALTETOR
{
	public class RoomLightingManager : MustCallDestroy, IGameSystem
	{
		public override void Destroy()
		{
			this._gameEvents.RemoveListener<Open>(new Action<Open>(this.OnRoomOpened));
			this._gameEvents.RemoveListener<Close>(new Action<Close>(this.OnRoomClosed));
			base.Destroy();
		}

		private void OnRoomOpened(Open openEvent)
		{
		}

		private void OnRoomClosed(Close closeEvent)
		{
		}

		public LightingEnvironmentConfig GetClosedRoomLighting(RoomInstance room)
		{
			return this._lightingConfig.Environments.DefaultEnvironment;
		}

		private readonly GameEvents _gameEvents;

		private readonly LightingConfig _lightingConfig;
	}
}
