/*
 * Serializable wrapper around a list of unlockable strings, marked Preserve so Unity's code
 * stripping keeps the type.
 */
using System;
using System.Collections.Generic;
using BELLENO.Core;
using BELLENO.Core.Serialisation;
using UnityEngine;
using UnityEngine.AddressableAssets;
using UnityEngine.Scripting;

namespace JALTETOR
{
    [Serializable]
	[Preserve]
	public class CommunityUnlockablesContainer
	{
		public List<string> Unlockables;
	}
}
