/*
 * Describes the club action type and how it is saved and restored. Create passes fixed timing
 * values and an animation state path to the base action. Save flattens an action entity's
 * ECActionClub data into SaveData, and Load rebuilds an action entity from that data. Load finds
 * the saved room number in the live room list and takes the activity, owner and rank from current
 * game state. It then computes a priority from the character's club rank and writes it into the
 * action's active time before creating the entity and setting its components.
 */
using System.Collections.Generic;
using System.Linq;
using BELLENO.Core;
using Unity.Entities;
using Unity.Mathematics;
using UnityEngine;
using UnityEngine.Assertions;

namespace JALTETOR
{
	public class ActionClub : ActionBase
	{
		protected override ActionType Type
		{
			get
			{
				return ActionType.Club;
			}
		}

		public override void Create(Entity actionEntity, Entity characterEntity)
		{
			base.Create(actionEntity, characterEntity, 1.8f, 2.5f, ")/action_animations/student_action_states/Clubs/_DNG_Club");
		}

		public static ActionClub.SaveData Save(Entity actionEntity)
		{
			ActionClub.SaveData result = default(ActionClub.SaveData);
			// If the shared base save reports failure, the struct is returned with whatever the
			// base wrote into Score and every other field at its default.
			if (!ActionBase.Save(actionEntity, ref result.Score))
			{
				return result;
			}
			ECActionClub ecaction;
			Game.Instance.EntityWorld.EntityManager.TryGetComponentData<ECActionClub>(actionEntity, out ecaction);
			int activityId;
			// ActivityID is held as text on the component; text that does not parse as an int
			// leaves ActivityID at 0, and Load turns it back into text with ToString.
			if (int.TryParse(ecaction.ActivityID.Value, out activityId))
			{
				result.ActivityID = activityId;
			}
			// Only identifying numbers are kept; Load uses RoomID to find the room again and takes
			// the owner from that room rather than from ActivityOwnerID.
			result.ActivityOwnerID = ecaction.ActivityOwnerUID.SpawnIndex;
			result.RoomID = ecaction.RoomUID.RoomNumber;
			result.ClubID = ecaction.ClubUID;
			return result;
		}

		public static void Load(Entity character, in ActionClub.SaveData saveData, CharacterActionLoadContext context, out Entity actionEntity)
		{
			// Stays Entity.Null when no room in the list has the saved room number, so callers
			// must check for that before using the entity.
			actionEntity = default(Entity);
			EntityManager entityManager = Game.Instance.EntityWorld.EntityManager;
			ECAction ecAction = new ECAction(ActionType.Club, AIManager.GetAIDefinition(ECActionClubScore.AI_DEFINITION_PATH), default(BlobAssetOptional<GameClockTime>), 0f, default(BlobAssetOptional<BlendInBake>), false);
			ecAction.Score = saveData.Score;
			// Starts with an unknown room and owner and the saved activity text; all three are
			// replaced from the matching room below.
			ECActionClub ecActionClub = new ECActionClub(default(ECActionState), default(CharacterUID), saveData.ClubID, RoomUID.UNKNOWN, PersistentAIID.UNKNOWN, saveData.ActivityID.ToString(), default(UniqueActionContext), 0U);
			ClubDefinition clubDefinition = Game.Instance.ClubManager.GetClubDefinition(ecActionClub.ClubUID);
			IList<RoomInstance> roomList = Game.Instance.Rooms.GetRoomList();
			CharacterUID characterUID = Game.Instance.Characters.GetCharacterInstanceComponentData(character).CharacterUID;
			int count = roomList.Count;
			for (int i = 0; i < count; i++)
			{
				RoomInstance roomInstance = roomList[i] as RoomInstance;
				if (roomInstance != null)
				{
					int roomNumber = roomInstance.UID.RoomNumber;
					if (saveData.RoomID == roomNumber)
					{
						ecActionClub.RoomUID = roomInstance.UID;
						ActivityInstance activityInstance = roomInstance.ActivityInstance;
						if (activityInstance != null)
						{
							ecActionClub.ActivityID = activityInstance.ID;
						}
						else
						{
							// With no running activity in the room, the club definition picks a
							// default activity for this room and character.
							ecActionClub.ActivityID = clubDefinition.GetDefaultActivityOfClub(roomInstance, Game.Instance.Characters.GetCharacterInstanceObject(characterUID));
						}
						ecActionClub.ActivityOwnerUID = Game.Instance.ActivityOwners.GetUIDForActivityOwner(roomInstance);
						ActivityDefinition activityDefinition = clubDefinition.GetActivityDefinition(ecActionClub.ActivityID);
						EntityArchetype type = clubDefinition.LogicType ?? ECActionClubScore.DEFAULT_LOGIC_ENTITIES_ARCHETYPE;
						ClubMembership actualClub = Game.Instance.ClubManager.GetActualClub(characterUID, ecActionClub.ClubUID);
						// Base priority is 2 plus the rank clamped to 0..500, so rank 4 gives 6
						// and any rank above 500 gives 502.
						int priority = 2 + Mathf.Clamp(actualClub.Rank, 0, 500);
						PlayfulSystems.Expressive.Expression expression = clubDefinition.CurveExpression;
						if (expression == null)
						{
							expression = new PlayfulSystems.Expressive.Expression("p=500/(x+1)");
						}
						// Rank 0 and club UID 1000 double the base priority and use a flat
						// multiplier of 1, so rank 0 gives (2+0)*2*1 = 4.
						if (actualClub.Rank == 0 || ecActionClub.ClubUID == 1000)
						{
							priority *= 2;
							expression = new PlayfulSystems.Expressive.Expression("p=1");
						}
						else
						{
							expression["x"] = (float)actualClub.Rank;
						}
						ecActionClub.UniqueActionContext = new UniqueActionContext(actualClub.UniqueActionContext);
						ecActionClub.Rank = actualClub.Rank;
						// With the fallback curve and rank 4, the curve gives 500/(4+1) = 100 and
						// the priority becomes round(6*100) = 600; a negative curve result is
						// clamped to 0, giving priority 0.
						priority = Mathf.RoundToInt((float)priority * Mathf.Max(0f, (float)expression));
						// The priority and the club's high-priority window are written into the
						// action's active time against the current world clock, before the entity
						// exists.
						ClubManager.WritePriority(ref ecAction.Time.Active, ecActionClub.UniqueActionContext, BELLENO.Global.World.ClockTime, (uint)priority, (uint)clubDefinition.HighPriorityMaxWindow, false);
						actionEntity = entityManager.CreateEntity(type);
						// Called before the SetComponentData calls below, which need those
						// components present on the new entity.
						ECActionClubScore.CreateClubActionRelatedComponents(entityManager, actionEntity);
						entityManager.SetComponentData<ECAction>(actionEntity, ecAction);
						entityManager.SetComponentData<ECActionClub>(actionEntity, ecActionClub);
						entityManager.SetComponentData<ECActionClubNoCheckpoint>(actionEntity, default(ECActionClubNoCheckpoint));
						entityManager.SetComponentData<ECActionClubReference>(actionEntity, new ECActionClubReference(actionEntity, character));
						// Stops at the first room with the saved number, so at most one entity is
						// created.
						break;
					}
				}
			}
		}

		[SerializeField]
		private SimpleCurveEvaluator _curveDesireScore;

		[SerializeField]
		private SimpleCurveEvaluator _curveDistanceScore;

		[SerializeField]
		private SimpleCurveEvaluator _curveParticipantsScore;

		/// <summary>
		/// Holds a club action as plain numbers; Save fills Score, ActivityID, ActivityOwnerID,
		/// RoomID and ClubID.
		/// </summary>
		public struct SaveData
		{
			public float Score;

			public int ActivityID;

			public int ActivityOwnerID;

			public int RoomID;

			public int ClubID;

			public bool HasStarted;

			public bool ShouldReceiveEndEffect;
		}
	}
}
