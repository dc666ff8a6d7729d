/*
 * Defines a character's teaching action, set up with a graph asset and a time to leave before the
 * end; Save always returns a zeroed SaveData and Load always outputs a default entity.
 */
using System;
using System.Runtime.InteropServices;
using BELLENO.Core;
using BELLENO.Core.Entities;
using BELLENO.Core.GOOSE;
using Unity.Entities;
using UnityEngine;

namespace JALTETOR
{
	public class ActionTeach : ActionBase
	{
		[SerializeField] BELLENO.Core.GOOSE.GraphDefinition _aiGraph;
		
		[SerializeField] float _timeToLeaveBeforeEnd;
		
		protected override ActionType Type { get => default; }

		public override void Create(Entity actionEntity, Entity characterEntity)
		{
		}
		
		public static SaveData Save(Entity actionEntity)
		{
			return default(SaveData);
		}

		public static void Load(Entity character, 
			[In] ref SaveData saveData, 
			CharacterActionLoadContext context, 
			out Entity actionEntity)
		{
			actionEntity = default(Entity);
		}
		
		public ActionTeach()
		{
		}

		/// <summary>
		/// Saved teaching state: the score, the room and activity ids, and whether the character is
		/// heading to its next lesson.
		/// </summary>
		public struct SaveData
		{
			public float Score;
			
			public int RoomID;
			
			public int ActivityID;
			
			public bool HeadingToNextLesson;
		}
	}
}
