/*
 * Restores a saved staff-break action for a character. Load reads a SaveData record's score and
 * room ID, resolves that ID through the load context's room and character maps, and creates the
 * action entity from the resulting component.
 */
using System;
using System.Runtime.InteropServices;
using Unity.Entities;
using UnityEngine;
using BELLENO.Core;
using BELLENO.Core.Entities;
using BELLENO.Core.GOOSE;
using BELLENO.Core.Utils;

namespace JALTETOR
{
	public class ActionStaffBreak : ActionBase
	{
		[SerializeField]
		private GraphDefinition _graph;

		[SerializeField]
		private SimpleCurveEvaluator _roomDistanceCurve;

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

		public static ActionStaffBreak.SaveData Save(Entity actionEntity)
		{
			return default(ActionStaffBreak.SaveData);
		}

		public static void Load(Entity character, [In] ref ActionStaffBreak.SaveData saveData, CharacterActionLoadContext context, out Entity actionEntity)
		{
			int roomID = saveData.RoomID;
			ECActionStaffBreak component = default(ECActionStaffBreak);
			component.Score = saveData.Score;
			// The saved ID is tried as a room first and only then as a character, so the component
			// gets a Room or a Staff target but never both.
			if (context.RoomMap.ContainsKey(roomID))
			{
				component.Room = context.RoomMap.Value[roomID];
			}
			else
			{
				if (context.CharacterMap.ContainsKey(roomID))
				{
					component.Staff = context.CharacterMap.Value[roomID];
				}
			}
			// Flags the case where the ID matched neither map and no target was set.
			UnityEngine.Debug.Assert(component.Room != JALTETOR.Constants.NULL_ENTITY || component.Staff != JALTETOR.Constants.NULL_ENTITY);
			Entity entity;
			ActionBase.Create<ECActionStaffBreak>(character, out entity, component);
			actionEntity = entity;
		}

		public ActionStaffBreak()
		{
		}

		/// <summary>
		/// RoomID may hold either a room's or a staff character's ID; Load tells which by checking
		/// the maps.
		/// </summary>
		public struct SaveData
		{
			public float Score;

			public int RoomID;
		}
	}
}
