/*
 * Asset of performance switches for look, animation, social, task and maintenance systems, made up
 * of booleans, frame counts and floats.
 */
using UnityEngine;

namespace JALTETOR
{
	public class PlatformPerformanceConfig : ScriptableObject
	{
		/// <summary>
		/// All three booleans in this asset default to false, so nothing is disabled or simplified
		/// until an asset sets them.
		/// </summary>
		public bool DisableLookAt = false;

		//esLookSyncPOI..stateSimple
		public bool ESLookSyncPoi_Simple = false;
		//esLookUpdateConstraints
		public int ESLookUpdateConstraints_UpdateFrameCount = 2;
		//esLookSearch
		public int ESLookSearch_UpdateFrameCount = 5;
		//esLookSyncLookAt
		public int ESLookSyncLookAt_UpdateFrameCount = 1;
		//esAnimateRandom
		public bool AnimDisableRandom = false;
		//esAnimateRandom
		public float AnimReducedRandomRate = 0.2f;

		//stateSkipItemLegacyFrames
		public int SkipItemLegacyFrames = 10;
		// esAnimateIdleFlair
		public int ESAnimateIdleFlair_UpdateFrameCount = 1;
		//esAnimateLocomotion
		public int ESAnimateLocomotion_UpdateFrameCount = 1;
		//esSocial * stateSearch
		public int ESSocialMatchSearch_UpdateFrameCount = 1;
		//esExecuteTaskInteract
		public int ESExecuteTaskInteract_SearchUpdateFrameCount = 1;
		//esMaintanceEnvironement
		public float ESMaintenanceEnvironmentUpdate_Precision = 1f;
		/// <summary>
		/// At 15 frames, this default is the largest frame count here, above the 10 of
		/// SkipItemLegacyFrames.
		/// </summary>
		public int ESMaintenanceEnvironment_UpdateFrameCount = 15;
	}
}
