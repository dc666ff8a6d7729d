/*
 * Defines the satisfy-needs character action, which keeps an AI graph reference and converts
 * action entities to and from a save record holding a score and a room id.
 */
using System.Runtime.InteropServices;
using BELLENO.Core.GOOSE;
using Unity.Entities;
using UnityEngine;

namespace JALTETOR
{
	public class ActionSatisfyNeeds : ActionBase
	{
		public struct SaveData
		{
			public float Score;

			public int RoomID;
		}

		/// <summary>
		/// Serialized so the graph can be assigned in the Unity inspector while the field stays
		/// private.
		/// </summary>
		[SerializeField]
		private GraphDefinition _aiGraph;

		protected override ActionType Type
		{
			get
			{
				return default(ActionType);
			}
		}

		public override void Create(Entity actionEntity, Entity characterEntity)
		{
		}

		public static SaveData Save(Entity actionEntity)
		{
			return default(SaveData);
		}

		/// <summary>
		/// The in modifier passes the save record by reference but read-only, so Load cannot change
		/// the caller's record.
		/// </summary>
		public static void Load(Entity character, [In] ref SaveData saveData, CharacterActionLoadContext context, out Entity actionEntity)
		{
			actionEntity = default(Entity);
		}

		public ActionSatisfyNeeds()
		{
		}
	}
}
