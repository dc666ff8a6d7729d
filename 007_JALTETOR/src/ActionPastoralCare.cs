/*
 * Declares a character action whose per-instance state round-trips through SaveData via the static
 * Save and Load pair. Inspector-set fields hold its tuning: a staffed-room multiplier, two score
 * boosts, a wait-for-room graph, and curves for queue position and room distance.
 */
using System.Runtime.InteropServices;
using BELLENO.Core.GOOSE;
using Unity.Entities;
using UnityEngine;
using UnityEngine.Serialization;

namespace JALTETOR
{
	public class ActionPastoralCare : ActionBase
	{
		/// <summary>
		/// Per-instance state for Save and Load; Load reads it by readonly reference.
		/// </summary>
		public struct SaveData
		{
			public float Score;
			public int RoomID;
			public int ActivityID;
			public bool LeaveQueue;
			public bool Waiting;
		}
		protected override ActionType Type { get; }
		public override void Create(Entity actionEntity, Entity characterEntity) { }
		public static SaveData Save(Entity actionEntity) { return default(SaveData); }
		public static void Load(Entity character, [In] ref SaveData saveData, CharacterActionLoadContext context, out Entity actionEntity) { actionEntity = default(Entity); }
		public ActionPastoralCare() { }
		[SerializeField]
		private float _roomStaffedMultiplier;
		[SerializeField]
		private GraphDefinition _waitForRoomGraph;
		[SerializeField]
		[FormerlySerializedAs("_actionScoreBoost")]
		private float _currentActionScoreBoost;
		[SerializeField]
		private float _playerRequestPastoralCareScoreBoost;
		[SerializeField]
		private SimpleCurveEvaluator _queuePositionCurve;
		[SerializeField]
		private SimpleCurveEvaluator _roomDistanceCurve;
	}
}
