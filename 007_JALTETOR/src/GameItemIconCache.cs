/*
 * Holds icon-generator settings and two sprite lookups, one keyed by game object and one by
 * string; Destroy only defers to the base class.
 */
using System.Collections.Generic;
using TMPro;
using BELLENO.Core;
using BELLENO.Core.Utils;
using UnityEngine;

namespace JALTETOR
{
	public class GameItemIconCache : MustCallDestroy, IGameSystem
	{
		GameIconGenerator.Config _config;
		GameIconGenerator _generator;

		Dictionary<GameObject, Sprite> _cache = new();
		Dictionary<string, Sprite> _cacheReference = new();

		public override void Destroy()
		{
			base.Destroy();
		}
	}
}
