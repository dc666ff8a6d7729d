/*
 * Scores each club action on every update by trying each club the character belongs to and keeping
 * the best room and activity found. UpdateInternal filters actions by ranking barriers and
 * rescoring conditions, gets the character's desire, and passes it to CalculateBestScore.
 * CalculateBestScore walks every available club activity and owner, skips sold-out rooms, and
 * hands each candidate to CalculateScore. A higher score rewrites the action's club, room, owner,
 * activity and rank, while a lower score resets the action. A static list serves as scratch space
 * for FindActivity and is emptied at the start of each update.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BELLENO.Core;
using Unity.Collections;
using Unity.Entities;
using Unity.Mathematics;
using UnityEngine;

namespace JALTETOR
{
	public partial class ESActionClubScore : ESActionScoreSystem, ISystemDebugPauseWithGame
	{
		/// <summary>
		/// Scratch list shared across calls; FindActivity fills it and UpdateInternal clears it, so
		/// its contents are only valid until the next fill.
		/// </summary>
		private static List<ActivityInstance> _activityCache;

		private ComponentDataFromEntity<ECAcademicActivityParticipant> _cfeParticipants;

		private ComponentDataFromEntity<ECStudent> _cfeStudents;

		private ComponentDataFromEntity<ECRoom> _cfeRoomComponents;

		private BufferFromEntity<EDBRoomGoingTo> _dbfeGoingToBuffer;

		private BufferFromEntity<EDBRoomOccupant> _dbfeOccupantsBuffer;

		protected override void OnCreate()
		{
			// Lookups are requested as writable (isReadOnly false) once here and reused on every
			// update.
			this._cfeParticipants = base.GetComponentDataFromEntity<ECAcademicActivityParticipant>(false);
			this._cfeStudents = base.GetComponentDataFromEntity<ECStudent>(false);
			this._cfeRoomComponents = base.GetComponentDataFromEntity<ECRoom>(false);
			this._dbfeGoingToBuffer = base.GetBufferFromEntity<EDBRoomGoingTo>(false);
			this._dbfeOccupantsBuffer = base.GetBufferFromEntity<EDBRoomOccupant>(false);
		}

		protected override void UpdateInternal()
		{
			// Created on the first update and cleared on later ones, so activities fetched in an
			// earlier update are not carried over.
			if (ESActionClubScore._activityCache == null)
			{
				ESActionClubScore._activityCache = new List<ActivityInstance>();
			}
			else
			{
				ESActionClubScore._activityCache.Clear();
			}
			CanUseRoomData canUseRoomData = base.CanUseRoomCache.Get(base.Group_Base);
			ClubManager clubManagerSingleton = base.ClubManagerSingleton;
			CampusState campusSingleton = this.CampusSingleton;
			bool enabled = BELLENO.Core.Utils.DebugUtils.IsAISingleActionModeEnabled;
			// Lookups are copied into locals that the ForEach lambda captures; two of them are
			// passed by ref to the background desire query.
			ComponentDataFromEntity<ECAcademicActivityParticipant> participants = this._cfeParticipants;
			ComponentDataFromEntity<ECStudent> students = this._cfeStudents;
			ComponentDataFromEntity<ECRoom> roomComponents = this._cfeRoomComponents;
			BufferFromEntity<EDBRoomGoingTo> goingToBuffer = this._dbfeGoingToBuffer;
			BufferFromEntity<EDBRoomOccupant> occupantsBuffer = this._dbfeOccupantsBuffer;
			base.Entities.WithoutBurst().ForEach((ECActionClub actionData, ref ECAction action) =>
			{
				// Actions not eligible for ranking under the current barriers keep their previous
				// score and context.
				if (!action.ShouldConsiderRanking(ref this.game.Barriers))
				{
					return;
				}
				CharacterInstance characterInstanceObject = this.game.Characters.GetCharacterInstanceObject(actionData.CharacterUID);
				if (characterInstanceObject == null)
				{
					return;
				}
				// The pooled list is returned on dispose; GetAllActualClubs fills it with the
				// clubs the character belongs to.
				using (ListPool<ClubMembership> listPool = ListPool<ClubMembership>.Get())
				{
					List<ClubMembership> rw = listPool.RW;
					clubManagerSingleton.GetAllActualClubs(actionData.CharacterUID, rw);
					foreach (ClubMembership clubMembership in rw)
					{
						// A membership is skipped while the action already has a higher-ranked
						// activity within a 300-unit window of game time.
						if (!action.IsPerformingHigherRankedActivityWithinWindow(clubMembership.UniqueActionContext, this.game.DateTimeManager.GameTime, 300U))
						{
							if (action.PerformedActivityInDifferentContext(clubMembership.UniqueActionContext))
							{
								// When the last activity was performed under another context, the
								// action is reset with a fixed value and this membership is not
								// scored.
								action.Reset(2000000000f);
							}
							else
							{
								float dateTimeTotalTime = characterInstanceObject.DateTimeTotalTime;
								// Rescoring happens in single-action debug mode, on first
								// consideration, when more than 45 units of the character's total
								// time have passed since the last consideration, or when the
								// club's priority asks for it; otherwise the stored score stands.
								if (enabled || action.HasNeverBeenConsidered || dateTimeTotalTime > action.LastConsideredTotalTime + 45f || this.ShouldRecalculateActionScoreForPrio(clubMembership.ClubUID))
								{
									Entity characterEntity = characterInstanceObject.CharacterEntity;
									CharacterAction.ActionDesires actionDesires = this.game.ActionDesires;
									actionDesires.SendDesireMessageToBackground(characterEntity);
									float desire;
									if (enabled)
									{
										// Debug mode uses a fixed desire, so scoring does not
										// depend on the background desire query.
										desire = 200f;
									}
									else
									{
										desire = actionDesires.GetDesireToActionInBackground(characterEntity, actionData.ActionDesireType, ref participants, ref students);
									}
									RoomInstance roomInstance;
									IActivityOwner activityOwner;
									float score = ESActionClubScore.CalculateBestScore(clubMembership, campusSingleton, characterInstanceObject, desire, action, actionData, out roomInstance, out activityOwner, ref canUseRoomData, roomComponents, goingToBuffer, occupantsBuffer);
									// Read before LastScore can change; a negative stored score
									// marks an action that has not yet been validly scored.
									bool neverValidlyScored = action.LastScore < 0f;
									// Only a strictly higher score replaces the stored club, room,
									// owner and activity; a stored 3.0 is replaced by 3.5 but not
									// by 3.0.
									if (score > action.LastScore)
									{
										action.LastScoreDesire = desire;
										action.LastScore = score;
										actionData.ClubUID = clubMembership.ClubUID;
										actionData.RoomUID = ((roomInstance != null) ? roomInstance.UID : RoomUID.UNKNOWN);
										// With no room chosen, the owner is stored as unknown,
										// even when a non-room owner produced the score.
										actionData.ActivityOwnerUID = ((roomInstance != null) ? this.game.ActivityOwners.GetUIDForActivityOwner(activityOwner) : PersistentAIID.UNKNOWN);
										ClubDefinition clubDefinition = clubManagerSingleton.GetClubDefinition(clubMembership.ClubUID);
										if (roomInstance != null)
										{
											ActivityInstance activityInstance = roomInstance.ActivityInstance;
											if (activityInstance != null)
											{
												actionData.ActivityID = activityInstance.ID;
											}
											else
											{
												actionData.ActivityID = clubDefinition.GetDefaultActivityOfClub(roomInstance, characterInstanceObject);
											}
										}
										else
										{
											// Without a room, the club's activity for an unknown
											// room is used.
											actionData.ActivityID = clubDefinition.GetUnknownRoomActivityID();
										}
										actionData.UniqueActionContext = clubMembership.UniqueActionContext;
										actionData.Rank = clubMembership.Rank;
									}
									else if (score < action.LastScore)
									{
										// A lower score resets the action to that score at the
										// current time instead of keeping the older, higher value.
										action.Reset(score, dateTimeTotalTime);
									}
									else if (neverValidlyScored)
									{
										// Equal scores lead to a reset only when the stored score
										// is negative.
										action.Reset(score, dateTimeTotalTime);
									}
									// Written inside the membership loop, so the 45-unit interval
									// is measured from the last membership rescored in this pass.
									action.LastConsideredTotalTime = dateTimeTotalTime;
								}
							}
						}
					}
				}
			}).Run();
		}

		/// <summary>
		/// Returns 0 unless the room runs an activity whose definition has a boost_score custom
		/// value that parses as an int; that value is then passed with the range 0 to 20 to
		/// EvaluateSmoothStep01.
		/// </summary>
		private static float BoostCurrentActivityScore(RoomInstance room, in ECActionClub result)
		{
			int boostScore;
			if (room.ActivityInstance == null || !int.TryParse(room.ActivityInstance.Definition.GetCustomData("boost_score"), out boostScore))
			{
				return 0f;
			}
			return SimpleCurveEvaluator.EvaluateSmoothStep01(0f, 20f, (float)boostScore);
		}

		public static ActivityInstance FindActivity(IActivityOwner activityOwner, ActivityDefinition clubActivity)
		{
			if (activityOwner == null)
			{
				UnityEngine.Debug.LogError("Activity owner should never be null!");
				return null;
			}
			// Fills the shared scratch list, so a caller still holding the list from an earlier
			// call sees its contents change.
			List<ActivityInstance> list = ESActionClubScore._activityCache;
			activityOwner.FetchInstancesOfActivity(clubActivity, list);
			if (list.Count == 0)
			{
				return null;
			}
			// A single instance is returned without any distance check.
			if (list.Count == 1)
			{
				return list[0];
			}
			ActivityInstance result = null;
			Vector3 focusPosition = default(Vector3);
			float closestSqrDistance;
			// Without an active player focus area, distances are measured from the world origin
			// and must be under 1000 units (1E+06 squared); with one, they are measured from the
			// focus position and must be under 50 units (2500 squared).
			if (!FocusArea.PlayerFocusArea.IsActive())
			{
				closestSqrDistance = 1E+06f;
			}
			else
			{
				focusPosition = FocusArea.PlayerFocusArea.FocusPosition;
				closestSqrDistance = 2500f;
			}
			foreach (ActivityInstance activityInstance in list)
			{
				Vector3 position = activityInstance.Position;
				float sqrDistance = (position.x - focusPosition.x) * (position.x - focusPosition.x) + (position.y - focusPosition.y) * (position.y - focusPosition.y) + (position.z - focusPosition.z) * (position.z - focusPosition.z);
				// Keeps the nearest instance strictly inside the threshold: instances 30 and 60
				// units from the focus give 900 and 3600, so the first wins; if every instance is
				// beyond the threshold, the result is null.
				if (sqrDistance < closestSqrDistance)
				{
					closestSqrDistance = sqrDistance;
					result = activityInstance;
				}
			}
			return result;
		}

		private static float CalculateBestScore(ClubMembership clubMembership, CampusState campusState, CharacterInstance character, float desire, in ECAction action, in ECActionClub actionClub, out RoomInstance bestRoom, out IActivityOwner activityOwner, ref CanUseRoomData canUseRoom, ComponentDataFromEntity<ECRoom> roomComponents, BufferFromEntity<EDBRoomGoingTo> goingToBuffer, BufferFromEntity<EDBRoomOccupant> occupantsBuffer)
		{
			bestRoom = null;
			activityOwner = null;
			// Returns -1 with no room or owner when the campus state is missing.
			if (campusState == null)
			{
				UnityEngine.Debug.LogError("CampusState is missing.");
				return -1f;
			}
			ActivityController activityController = campusState.ActivityController;
			ClubManager clubManager = ClubManager.Instance;
			ClubDefinition clubDefinition = clubManager.GetClubDefinition(clubMembership.ClubUID);
			IList<ActivityDefinition> customActivities = clubDefinition.CustomActivities;
			ClubDefinition.ClubLevel levelDefinition = clubDefinition.GetLevelDefinition(clubMembership.XP.Level);
			// Sentinel far below any real score; while bestScore stays under -1E+09, the next
			// candidate is accepted whatever its score or owner type.
			float bestScore = -1E+10f;
			foreach (ActivityDefinition activityDefinition in activityController.AllClubActivities)
			{
				// Only activities listed among this club's custom activities are considered.
				if (customActivities.Contains(activityDefinition))
				{
					foreach (IActivityOwner candidateOwner in activityController.Owners)
					{
						if (activityController.IsActivityAvailable(activityDefinition, candidateOwner, null))
						{
							RoomInstance roomInstance = candidateOwner as RoomInstance;
							// Owners that are not rooms pass this check; rooms are skipped when
							// sold out.
							if (roomInstance == null || !roomInstance.IsSoldOut())
							{
								float score = ESActionClubScore.CalculateScore(action, actionClub, levelDefinition, character, candidateOwner, desire, roomInstance, ref canUseRoom, roomComponents, goingToBuffer, occupantsBuffer);
								// Once the sentinel is replaced, only room owners with a strictly
								// higher score take over, so a non-room owner can only win as the
								// first accepted candidate; with no candidate at all, -1E+10 is
								// returned with null room and owner.
								if ((score > bestScore && roomInstance != null) || bestScore < -1E+09f)
								{
									bestScore = score;
									activityOwner = candidateOwner;
									bestRoom = roomInstance;
								}
							}
						}
					}
				}
			}
			return bestScore;
		}

		/// <summary>
		/// Checks whether anyone in the room or walking to it carries the item from any funding
		/// source; a null item counts as available.
		/// </summary>
		private static bool HasRequiredItem(GameItemLiteDefinition item, RoomInstance room)
		{
			if (item == null)
			{
				return true;
			}
			List<CharacterInstance> occupyingCharacters = room.GetOccupyingCharacters();
			List<CharacterInstance> walkingTo = room.WalkingTo;
			int count = occupyingCharacters.Count;
			int i = 0;
			while (i < count)
			{
				CharacterInstance occupant = occupyingCharacters[i];
				// Occupants that are null or have no entity are skipped.
				if (occupant != null)
				{
					Entity occupantEntity = occupant.CharacterEntity;
					if (occupantEntity != Entity.Null)
					{
						ECInventory occupantInventory;
						Game.Instance.Inventory.TryGetComponent(occupantEntity, out occupantInventory);
						if (occupantInventory.HasItem(item.DefinitionID, ECFunding.Source.Any))
						{
							return true;
						}
					}
				}
				i++;
			}
			// Characters on their way to the room are checked only after no occupant had the item.
			using (List<CharacterInstance>.Enumerator enumerator = walkingTo.GetEnumerator())
			{
				while (enumerator.MoveNext())
				{
					CharacterInstance walker = enumerator.Current;
					Entity walkerEntity = walker.CharacterEntity;
					ECInventory walkerInventory;
					Game.Instance.Inventory.TryGetComponent(walkerEntity, out walkerInventory);
					if (walkerInventory.HasItem(item.DefinitionID, ECFunding.Source.Any))
					{
						return true;
					}
				}
			}
			return false;
		}
	}
}
