/*
 * Serializable definition holding a localised description and a target count; CreateSubGoal builds
 * a new SubGoal_DiscoverDigSitemItems and passes it this definition, and KeepRunningIfComplete is
 * fixed at false.
 */
using System;
using UnityEngine;
using UnityEngine.AddressableAssets;
using UnityEngine.ResourceManagement.AsyncOperations;
using JALTETOR;
using BELLENO.Core;
using BELLENO.Core.Localisation;

namespace JALTETOR
{
	[Serializable]
	public class SubGoal_DiscoverDigSitemItemsDefinition : SubGoalDefinition
	{
		public override bool KeepRunningIfComplete
		{
			get
			{
				return false;
			}
		}

		public override ISubGoal CreateSubGoal()
		{
			return new SubGoal_DiscoverDigSitemItems(this);
		}

		public LocalisedString Description;

		public int TargetCount;
	}
}
