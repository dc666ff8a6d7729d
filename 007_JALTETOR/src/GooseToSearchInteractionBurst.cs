using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using UnityEngine;
using Unity.Burst;
using Unity.Collections;
using Unity.Entities;
using Unity.Mathematics;
using BELLENO.Core.GOOSE;
using BELLENO.Core.Logging;
using Random = Unity.Mathematics.Random;
using UnityEngine.Assertions;

// Search Interaction that has no storage and is burst compatible
namespace JALTETOR
{
	public static partial class GooseToSearchInteractionBurst
	{
		// for bursted version
		public static SearchInteractionBurst CreateSearch(in ECGraph graph, in TaskParams taskParams, ComponentDataFromEntity<ECCharacterAttributes> cfeAttributes, ComponentDataFromEntity<ECInteractionControllerSimple> cfeInteractionController, in DynamicBuffer<EDBEntity> entityVars, in DynamicBuffer<EDBBool> boolVars, in DynamicBuffer<EDBVector3> vec3Vars, CFESearchInteraction cfeSearchInteraction, ComponentDataFromEntity<ECRoomOccupant> cfeRoomOccupant, ComponentDataFromEntity<ECFloorArea> cfeFloorArea, ComponentDataFromEntity<ECSelfStudyAssignment> cfeSelfStudy, uint commonSeed, NativeList<Entity> pendingLocatorCache, CanUseRoomData canUseRoom, ActivitySelectionConfigData activitySelectionConfigData, int empty_hash)
		{
			// logically, identical code is performed later in the graph as well, where wander-and worry graphs call room finding again, after the original search.
			// but because you could have cached a number of locators out, we have a code path there when there they 'run past the first' and search.

			switch (taskParams.Select)
			{
				//beSiteSearch searchees out, find new searches and store the head of the list for later
				case SelectMethod.ReSearchSites:
				{
					//if we know we already have an object, we want to cache ourselves out until we either run out of objects or are signaled to go find more
					if (cfeSearchInteraction.Locators.Count > 0)
						break;

					// Both sites start as Empty, so a branch that never assigns them still holds a
					// defined value.
					SearchLocation secondarySite = SearchLocation.Empty;
					SearchLocation primarySite = SearchLocation.Empty;
					Entity locationVariable, nodeEntity;

					switch (taskParams.AmongSearch.Property)
					{
						case SearchProperty.Room:
						{
							//the start of an infinite string of room locators is our source as well as what we're not allowed to go back to next time we search
							Entity lastStartedNode = taskParams.OriginalLastStarted;

							//first  we want to determine what the node is operating on.
							//in FindRoom we reset the context variables for identity-search sites to the start node, but for other node types we pick a valid context variable
							NodeOperation operation = graph.GetNodeDef(lastStartedNode).Operation;
							// The randomized Find path picks between the first two sites using a
							// bool variable, so the site list needs at least two entries here.
							if (operation == NodeOperation.Find && taskParams.AmongSearch.Sites.TargetType == SearchLocation.Type.Randomized)
							{
								//only the last var we searched or any locator nodes are valid
								primarySite = boolVars[taskParams.AmongSearch.Sites[0].Destination].Value ? taskParams.AmongSearch.Sites[0] : taskParams.AmongSearch.Sites[1];
								// The entity stored in the chosen site's variable is the origin
								// that every FindNode call in the loop below searches from.
								locationVariable = entityVars[primarySite.Reference.Destination].Value;

								// Three candidate slots. The counter below sends the first hit to
								// candidate0, the second to candidate1, and every later hit
								// overwrites candidate2.
								FindNodeReturn candidate0 = FindNodeReturn.Empty;
								FindNodeReturn candidate1 = FindNodeReturn.Empty;
								FindNodeReturn candidate2 = FindNodeReturn.Empty;
								// Stays 0 when nothing usable is found. It becomes -1 only when
								// the last site repeats a node and no slot has been filled.
								int totalCandidateCount = 0;

								int nbPendingLocatorsFound = 0;
								// Each site is tried in order. Pending-locator rooms fill the
								// cache, and other rooms fill the candidate slots.
								for (int i = 0; i < taskParams.AmongSearch.Sites.TargetCount; ++i)
								{
									secondarySite = taskParams.AmongSearch.Sites[i];
									FindNodeReturn candidate =
										FindNode(
										taskParams.AmongSearch.Sites.TargetType,
										ref secondarySite,
										locationVariable,
										graph,
										cfeRoomOccupant,
										cfeFloorArea,
										taskParams.AmongSearch.LocatorTypeRequired,
										cfeInteractionController[interactionController.Entity].LocatorType,
										cfeAttributes[interactionController.Entity])
;

									if (candidate.Entity == Entity.Null)
									{
										continue;
									}

									// Rooms equal to the last started node or the ignored node are
									// never kept as candidates, so the character does not go
									// straight back.
									if (candidate.Entity == lastStartedNode || candidate.Entity == taskParams.OriginalIgnored)//is this what we just searched or was the original node to search from?
									{
										//let caller know we repeated if we had nowhere else to go
										if (i == taskParams.AmongSearch.Sites.TargetCount - 1 && candidate0.Entity == Entity.Null && candidate1.Entity == Entity.Null && candidate2.Entity == Entity.Null)
											totalCandidateCount = -1;
										continue;
									}

									// add for total candidates
									++totalCandidateCount;

									// Rooms with pending locators go to the shared cache instead
									// of a slot. Once the cache holds more than the wanted amount,
									// further ones are skipped. A negative wanted amount disables
									// that limit.
									if (candidate.ContainsPendingLocators)
									{
										// if we've found a candidate in the past, we keep him.
										// assumption is that the cache is filled in order of priority.
										if (pendingLocatorCache.Length > taskParams.AmongSearch.MemorizedLocatorWanted && taskParams.AmongSearch.MemorizedLocatorWanted >= 0)
											continue;
										// otherwise, add it. It's now the current candidate until we find another candidate with pending locator
										Entity locatorEntity = graph.GetNodeDef(candidate.Entity).Locator;
										// Only locators still present in the graph's pending set
										// are cached, which keeps stale locators out of the list.
										if (locatorEntity != Entity.Null && graph.PendingLocators.Contains(locatorEntity))
										{
											// The cache never grows past its capacity. Extra
											// locators are dropped, and the counter is not
											// advanced for them.
											if (pendingLocatorCache.Length < pendingLocatorCache.Capacity)
											{
												pendingLocatorCache.Add(locatorEntity);
												nbPendingLocatorsFound++;
											}
										}
										continue;
									}

									// The counter is shared with cached locators and is
									// post-incremented. For example, after one cached locator, the
									// first plain candidate lands in candidate1.
									switch (nbPendingLocatorsFound++)
									{
										case 0:
										{
											candidate0 = candidate;
										}
										break;
										case 1:
										{
											candidate1 = candidate;
										}
										break;
										default:
										{
											candidate2 = candidate;
										}
										break;
									}
									//if we've met our quota, we're done
									if (pendingLocatorCache.Length > taskParams.AmongSearch.MemorizedLocatorWanted && taskParams.AmongSearch.MemorizedLocatorWanted > 0)
										break;
								}

								// With no cached locators and exactly one usable room, that room
								// is taken directly from whichever slot holds it.
								if (pendingLocatorCache.Length == 0 && totalCandidateCount == 1 && (candidate0.Entity != Entity.Null || candidate1.Entity != Entity.Null || candidate2.Entity != Entity.Null))//if there are no locators and there's only one room, we aren't allowed to go back to it, so we pick the node directly
								{
									if (candidate0.Entity != Entity.Null)
										nodeEntity = candidate0.Entity;
									else if (candidate1.Entity != Entity.Null)
										nodeEntity = candidate1.Entity;
									else
										nodeEntity = candidate2.Entity;
								}
								else
								{
									// we end up here when I don't have candidates that are not ignored.
									// In that case I take the status for original locator if any
									// if I don't I use the first locator with pending locator
									if (pendingLocatorCache.IsEmpty)
									{
										// A candidate qualifies only if all its locators are
										// pending, for example 3 of 3. Checking goes in slot
										// order.
										if (candidate0.ContainsPendingLocators && candidate0.PendingLocatorCount == candidate0.TotalLocatorCount)
											nodeEntity = candidate0.Entity;
										else 
											if (candidate1.ContainsPendingLocators && candidate1.PendingLocatorCount == candidate1.TotalLocatorCount)
												nodeEntity = candidate1.Entity;
											else
												if (candidate2.ContainsPendingLocators && candidate2.PendingLocatorCount == candidate2.TotalLocatorCount)
													nodeEntity = candidate2.Entity;
												else
												{
													// Fallback to the last started node. An error is
													// logged if that node has no pending locators
													// either.
													nodeEntity = taskParams.OriginalLastStarted;

													if (graph.PendingLocatorsCount(taskParams.OriginalLastStarted) == 0)
													{
														Log.Error(taskParams.OriginalLastStarted, LogChannel.Gameplay, $"cant find pending ?");
													}
												}
									}
									else
									{
										// When locators were cached, the room stays at the last
										// started node and the cache drives later Keep selections.
										nodeEntity = taskParams.OriginalLastStarted;
									}
								}
								// cached away whatever we found
								cfeSearchInteraction.Type = CriterionResponse.Found;
								// The result is written back into the component before returning,
								// so a later Keep call can continue from it.
								cfeSearchInteraction.Identifier = default;
								cfeSearchInteraction.Room = nodeEntity;
								cfeSearchInteraction.Locators.Clear();
								return new SearchInteractionBurst(cfeSearchInteraction.Type, cfeSearchInteraction.Identifier, cfeSearchInteraction.Room, cfeSearchInteraction.Locators);
							}

							// Only non-randomized Find, Ignore and Wander reach the single-site
							// lookup. Other operations fall through to the final return.
							switch (operation)
							{
								case NodeOperation.Find:
								case NodeOperation.Ignore:
								case NodeOperation.Wander:
									// Property is already Room on this path, so only the Room case
									// is reached from here.
									switch (taskParams.AmongSearch.Property)
									{
										case SearchProperty.Room:
										case SearchProperty.Turf:
										{
											secondarySite = taskParams.AmongSearch.Sites[0];
											locationVariable = entityVars[secondarySite.Reference.Destination].Value;
											Entity singleNodeEntity = FindNode(taskParams.AmongSearch.Sites.TargetType, ref secondarySite, locationVariable, graph, cfeRoomOccupant, cfeFloorArea, taskParams.AmongSearch.LocatorTypeRequired, cfeInteractionController[interactionController.Entity].LocatorType, cfeAttributes[interactionController.Entity]).Entity;
											if (singleNodeEntity != Entity.Null)
											{
												//let caller know it is not really an ID, but a node where it should use node-based criteria
												cfeSearchInteraction.Type = CriterionResponse.Found;
												cfeSearchInteraction.Identifier = default;
												cfeSearchInteraction.Room = singleNodeEntity;
												cfeSearchInteraction.Locators.Clear();
												return new SearchInteractionBurst(cfeSearchInteraction.Type, cfeSearchInteraction.Identifier, cfeSearchInteraction.Room, cfeSearchInteraction.Locators);										
											}
											else
											{
												// Requested with a Null room tells the caller that
												// nothing was found and a new search is needed.
												cfeSearchInteraction.Type = CriterionResponse.Requested;
												cfeSearchInteraction.Identifier = default;
												cfeSearchInteraction.Room = Entity.Null;
												cfeSearchInteraction.Locators.Clear();
												return new SearchInteractionBurst(cfeSearchInteraction.Type, cfeSearchInteraction.Identifier, cfeSearchInteraction.Room, cfeSearchInteraction.Locators);									
											}
										}
										// Activity and unknown properties do no lookup and leave
										// the component as it was.
										default:
										case SearchProperty.Activity:
										{
											break;
										}
									}
									break;
							}
							break;
						}
						// All work-room variants use only the first site and force a Direct
						// lookup.
						case SearchProperty.WorkNearRoom:
						case SearchProperty.WorkRoom:
						case SearchProperty.WorkClosesthRoom:
						{
							// logically we are searching for the closest work room but because we only have one site, it's the same thing.
							secondarySite = taskParams.AmongSearch.Sites[0];
							Entity locationVariable2 = entityVars[secondarySite.Reference.Destination].Value;
							Entity nodeEntityWorkRoom = FindNode(SearchLocation.Type.Direct, ref secondarySite, locationVariable2, graph, cfeRoomOccupant, cfeFloorArea, taskParams.AmongSearch.LocatorTypeRequired, cfeInteractionController[interactionController.Entity].LocatorType, cfeAttributes[interactionController.Entity]).Entity;
							if (nodeEntityWorkRoom != Entity.Null)
							{
								cfeSearchInteraction.Type = CriterionResponse.Found;
								cfeSearchInteraction.Identifier = default;
								cfeSearchInteraction.Room = nodeEntityWorkRoom;
								cfeSearchInteraction.Locators.Clear();

								// let caller know it is not really an ID, but a node where it should use node-based criteria
								return new SearchInteractionBurst(cfeSearchInteraction.Type, cfeSearchInteraction.Identifier, cfeSearchInteraction.Room, cfeSearchInteraction.Locators);

							}
							else
							{
								cfeSearchInteraction.Type = CriterionResponse.Requested;
								cfeSearchInteraction.Identifier = default;
								cfeSearchInteraction.Room = Entity.Null;
								cfeSearchInteraction.Locators.Clear();
								return new SearchInteractionBurst(cfeSearchInteraction.Type, cfeSearchInteraction.Identifier, cfeSearchInteraction.Room, cfeSearchInteraction.Locators);
							}
						}
						// Self-study uses the same single-site Direct lookup as work rooms.
						case SearchProperty.SelfstudyRoom:
						{
							// we only have one site, so the first one is the self study room.
							secondarySite = taskParams.AmongSearch.Sites[0];
							Entity locationVariable2 = entityVars[secondarySite.Reference.Destination].Value;
							Entity nodeEntitySelfStudyRoom = FindNode(SearchLocation.Type.Direct, ref secondarySite, locationVariable2, graph, cfeRoomOccupant, cfeFloorArea, taskParams.AmongSearch.LocatorTypeRequired, cfeInteractionController[interactionController.Entity].LocatorType, cfeAttributes[interactionController.Entity]).Entity;
							if (nodeEntitySelfStudyRoom != Entity.Null)
							{
								cfeSearchInteraction.Type = CriterionResponse.Found;
								cfeSearchInteraction.Identifier = default;
								cfeSearchInteraction.Room = nodeEntitySelfStudyRoom;
								cfeSearchInteraction.Locators.Clear();

								// let caller know it is not really an ID, but a node where it should use node-based criteria
								return new SearchInteractionBurst(cfeSearchInteraction.Type, cfeSearchInteraction.Identifier, cfeSearchInteraction.Room, cfeSearchInteraction.Locators);

							}
							else
							{
								cfeSearchInteraction.Type = CriterionResponse.Requested;
								cfeSearchInteraction.Identifier = default;
								cfeSearchInteraction.Room = Entity.Null;
								cfeSearchInteraction.Locators.Clear();
								return new SearchInteractionBurst(cfeSearchInteraction.Type, cfeSearchInteraction.Identifier, cfeSearchInteraction.Room, cfeSearchInteraction.Locators);
							}
						}
						// These properties do no search. The final return reports the component's
						// current state unchanged.
						case SearchProperty.Activity:
						default:
						case SearchProperty.Number:
						case SearchProperty.ChanceNumber:
						case SearchProperty.Variable:
						case SearchProperty.Subset:
						{
							break;
						}
					}

					break;
				}
				// Keep serves cached locators one at a time before falling back to the stored
				// room.
				case SelectMethod.Keep:
				//continue selecting, unless we have nothing to select from (e.g., we deleted the previous)
				{
					if (cfeSearchInteraction.Locators.Count > 0)
					{
						// Locators come out in the order they were queued.
						Entity locator = cfeSearchInteraction.Locators.Dequeue();

						// remove the locator from cache;
						Entity locatorInCache = Entity.Null;
						// Only the first matching cache entry is removed. The scan is linear in
						// the cache length.
						for (int i = 0; i < pendingLocatorCache.Length; ++i)
						{
							locatorInCache = pendingLocatorCache[i];
							if (locatorInCache == locator)
							{
								pendingLocatorCache.RemoveAt(i);
								break;
							}
						}
						
						cfeSearchInteraction.Type = CriterionResponse.Found;
						cfeSearchInteraction.Identifier = locator;
						// The room is derived from the locator's owner node, so Room and
						// Identifier stay consistent.
						cfeSearchInteraction.Room = graph.GetNodeDef(locator).Owner;
						// I've dequeued a locator so I have to took the node it's in
						return new SearchInteractionBurst(cfeSearchInteraction.Type, cfeSearchInteraction.Identifier, cfeSearchInteraction.Room, cfeSearchInteraction.Locators);

					}

					// With no locators left, a previously found room is reported again.
					if (cfeSearchInteraction.Room != Entity.Null)
					{
						cfeSearchInteraction.Type = CriterionResponse.Found;
						cfeSearchInteraction.Identifier = default;
						cfeSearchInteraction.Locators.Clear();
						return new SearchInteractionBurst(cfeSearchInteraction.Type, cfeSearchInteraction.Identifier, cfeSearchInteraction.Room, cfeSearchInteraction.Locators);
					}

					// Nothing is left to keep, so a new search is requested.
					cfeSearchInteraction.Type = CriterionResponse.Requested;
					cfeSearchInteraction.Identifier = default;
					cfeSearchInteraction.Room = Entity.Null;
					cfeSearchInteraction.Locators.Clear();
					return new SearchInteractionBurst(cfeSearchInteraction.Type, cfeSearchInteraction.Identifier, cfeSearchInteraction.Room, cfeSearchInteraction.Locators);
				}
				// A search that already succeeded is returned as is. Otherwise the current state
				// falls through to the final return.
				case SelectMethod.ReSearchInitial:
				//continue searching from the start when put on hold (e.g., the TaskAwareOf waiting for its message), and cache it
				{
					if (cfeSearchInteraction.Type == CriterionResponse.Found)
						return new SearchInteractionBurst(cfeSearchInteraction.Type, cfeSearchInteraction.Identifier, cfeSearchInteraction.Room, cfeSearchInteraction.Locators);
					break;
				}
				default:
				{
					// An unknown select method asserts, then still returns the current component
					// state.
					Assert.IsTrue(false, "Not a valid Select Type");
					break;
				}
			}
			// Every path that breaks out of the switch returns the component's values without
			// changing them.
			return new SearchInteractionBurst(cfeSearchInteraction.Type, cfeSearchInteraction.Identifier, cfeSearchInteraction.Room, cfeSearchInteraction.Locators);
		}

		/// <summary>
		/// Resolves the room to search from, based on the site's property. It returns Null when no
		/// rule applies.
		/// </summary>
		public static Entity FindRoomVariable(
			in SearchLocation locationType,
			in Entity locationVariable,
			in Entity nodeEntity,
			ComponentDataFromEntity<ECRoomOccupant> cfeOccupant,
			ComponentDataFromEntity<ECFloorArea> cfeFloorArea,
			ComponentDataFromEntity<ECRoom> cfeRoom,
			ComponentDataFromEntity<ECActivity> cfeActivity)
		{
			Entity roomVariable = Entity.Null;
			switch (locationType.Source)
			{
				//try to find room
				//source = occupant or navmesh location mod
				case SearchLocation.Property.Access:
					// A non-occupant entity is used as its own room, so the floor-area fallback
					// below runs only when the occupant's value is Null.
					roomVariable = cfeOccupant.HasComponent(locationVariable) ? cfeOccupant[locationVariable].Room : locationVariable;
					if (roomVariable == Entity.Null)
						roomVariable = cfeFloorArea.HasComponent(locationVariable) ? cfeFloorArea[locationVariable].OwningRoom : locationVariable;
					break;
				//use room itself as source because it is already a room
				case SearchLocation.Property.Room:
					// Prefers an entity that is itself a room, then an activity's room. Otherwise
					// the result stays Null.
					if (cfeRoom.HasComponent(locationVariable))
						roomVariable = locationVariable;
					else if (cfeActivity.HasComponent(locationVariable))
						roomVariable = cfeActivity[locationVariable].Room;
					break;

				// The Null property ignores the variable and uses the given node.
				case SearchLocation.Property.Null:
					roomVariable = nodeEntity;
					break;
			}

			return roomVariable;
		}

		public static Entity FindItemVariable(
			in EntityBlittable itemVar,
			in DynamicBuffer<EDBEntity> entityVars,
			ComponentDataFromEntity<ECGameItem> cfeItems)
		{
			// Returns the variable's entity only when it is a game item. Anything else yields
			// Null.
			Entity itemVariable = entityVars[itemVar.IndexInBuffer].Value;

			Entity itemEntity = Entity.Null;
			//source might be a weapon or, if not, could be location based (which would get the carrier, which we could then use to find the carried item)
			if (cfeItems.HasComponent(itemVariable))
				itemEntity = itemVariable;

			return itemEntity;
		}

		/// <summary>
		/// Per-call search input. OriginalLastStarted and OriginalIgnored are the nodes excluded
		/// from room candidates.
		/// </summary>
		[Serializable]
		public struct TaskParams
		{
			public InteractionSearchBlittable AmongSearch;                      //the search parameters for the reference set
			public Entity OriginalLastStarted;
			public Entity OriginalIgnored;
			public SelectMethod Select;                             //whether we need to continue searching our current parameters (and pick the first result) or whether we should pick the first option on what we found before
		}
	}
}
