/*
 * Copies pulse timing and the IDs of two matchmaking definitions into an ECSocialMatchPulse, so
 * the component stores IDs rather than the definition objects.
 */
using System;
using BELLENO.Core.Entities;
using UnityEngine.Audio;

namespace JALTETOR
{
	[Serializable]
	public class ECPSocialMatchPulse : IComponentProxy
	{
		/// <summary>
		/// Definition and HackDefinition must both be assigned, because their ID is read without a
		/// null check and a missing one throws.
		/// </summary>
		public void Add(EntityBuilder entityBuilder)
		{
			entityBuilder.AddComponentData(new ECSocialMatchPulse
			{
				PulseTime = this.PulseTime,
				MinNeed = this.MinNeed,
				DefinitionID = this.Definition.ID,
				HackID = this.HackDefinition.ID
			});
		}

		public void AddType(EntityBuilder entityBuilder)
		{
			entityBuilder.AddComponentData<ECSocialMatchPulse>(new ECSocialMatchPulse
			{
				PulseTime = this.PulseTime,
				MinNeed = this.MinNeed,
				DefinitionID = this.Definition.ID,
				HackID = this.HackDefinition.ID
			});
		}

		public float PulseTime;

		public float MinNeed;

		public SocialMatchmakingDefinition Definition;

		public SocialMatchmakingDefinition HackDefinition;
	}
}
