/*
 * A Unity ScriptableObject with an ID that holds loop animations for teleporting. It also holds a
 * minimum teleport distance and a cooldown time.
 */
using System.Collections.Generic;
using JALTETOR.BuildEvents.Build.GameItem;
using BELLENO.Core.Serialisation;
using UnityEngine;

namespace JALTETOR
{
	public class TeleportationManagerConfig : ScriptableObjectWithID
	{
		public List<LoopAnimationDefinition> AllAnims
		{
			get
			{
				return null;
			}
		}

		public void AddAnim(LoopAnimationDefinition anim)
		{
		}

		public void RemoveAnim(LoopAnimationDefinition anim)
		{
		}

		public float MinDistanceToTeleport;

		public float TeleportCooldownTime;

		[SerializeField]
		private List<LoopAnimationDefinition> Anim;

		private List<LoopAnimationDefinition> _anims;
	}
}
