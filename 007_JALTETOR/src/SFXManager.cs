/*
 * A sound-effects manager that joins the game-system update cycle through the OnUpdate hook.
 */
namespace JALTETOR {
	using BELLENO.Core;
	using BELLENO.Core.Serialisation;
	using BELLENO.Core.Utils;
	using I2.Loc;
	using System;
	using UnityEngine;
	using UnityEngine.Audio;
	using Object = UnityEngine.Object;
	using Random = UnityEngine.Random;

	public class SFXManager : MustCallDestroy, BELLENO.Core.IGameSystemUpdate, BELLENO.Core.IGameSystem {
		public void OnUpdate() { }
	}
}
