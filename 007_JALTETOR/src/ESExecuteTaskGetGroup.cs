/*
 * Resolves a sub-group for each get-group task on every graph entity and finishes those tasks.
 * Each task first looks for a group created earlier in this update with its ID, then for a pending
 * join for its receiver, and then searches the receiver and its ancestors for nodes of a matching
 * definition. Tasks without a definition referrer can instead queue a group creation under their
 * parent. Queued creations run after that entity's task loop, and their results are shared through
 * lists that live for the whole update. Any valid initial transform is written to the group owner,
 * and the task control completes only if it was cancelled.
 */
using System.Collections.Generic;
using System.Runtime.InteropServices;
using BELLENO.Core;
using BELLENO.Core.GOOSE;
using Unity.Entities;
using UnityEngine;

namespace JALTETOR
{
	public class ESExecuteTaskGetGroup : ESExecuteTask<EDBTaskGetGroup>, ISystemPauseWithGame
	{
		/// <summary>
		/// Creations queued by one entity's tasks; they run and are emptied before the next entity
		/// is processed.
		/// </summary>
		private List<ESExecuteTaskGetGroup.DelayedGroupCreate> _creates = new List<ESExecuteTaskGetGroup.DelayedGroupCreate>();

		/// <summary>
		/// Joins from groups created this update; a receiver listed here as Actor reuses that group
		/// without any search.
		/// </summary>
		private List<ESExecuteTaskGetGroup.DelayedJoin> _joins = new List<ESExecuteTaskGetGroup.DelayedJoin>();

		/// <summary>
		/// Groups created this update, matched by ID and used to avoid giving a task a group that
		/// was just created.
		/// </summary>
		private List<ActivitySubGroup> _created = new List<ActivitySubGroup>();

		/// <summary>
		/// Runs on the main thread without Burst because the lambda reads and writes managed lists
		/// and class instances.
		/// </summary>
		protected override void UpdateAll()
		{
			// These lists are cleared only here, so joins and created groups carry over between
			// entities within one update.
			this._creates.Clear();
			this._joins.Clear();
			this._created.Clear();
			Entities.ForEach((Entity graphEntity, ref ECGraph graph, ref DynamicBuffer<EDBControlTask> taskControls, in DynamicBuffer<EDBTaskGetGroup> tasks) => {
				DynamicBuffer<EDBTaskGetGroup> taskBuffer = tasks;
				for (int t = 0; t < taskBuffer.Length; t++)
				{
					EDBTaskGetGroup task = taskBuffer[t];
					graph.TryGetForPause(task.Receiver, true, out bool receiverPaused);
					// A null Group afterwards means no group created this update has the task's
					// GroupID.
					ActivitySubGroup activitySubGroup = this._created.Find((ActivitySubGroup x) => x.Group.ID == task.GroupID);
					if (activitySubGroup.Group == null)
					{
						// The first join whose Actor is this receiver wins.
						foreach (ESExecuteTaskGetGroup.DelayedJoin delayedJoin in this._joins)
						{
							if (delayedJoin.Actor == task.Receiver.Value)
							{
								activitySubGroup.Group = delayedJoin.Group;
								break;
							}
						}
						if (activitySubGroup.Group == null)
						{
							if (!task.GroupDefinitionReferrer.IsValid)
							{
								if (!task.Parent.IsNotNull)
								{
									Debug.LogError("Parent entity has group " + task.GroupID.ToString());
									continue;
								}
								// If the parent lacks this component, control falls through to the
								// definition search below.
								if (task.Parent.TryGetComponentReadOnly(graph.World, out EntityBlittable entityBlittable))
								{
									if (task.Blitted.Value.FindComponent(out ActivitySubGroupDefinition activitySubGroupDefinition))
									{
										this._creates.Add(new ESExecuteTaskGetGroup.DelayedGroupCreate
										{
											Definition = activitySubGroupDefinition,
											Parent = entityBlittable.Component.Node,
											Creator = task.Receiver.Value,
											AssociatedItem = task.Item,
											Join = true,
											StoreCreated = default(EntityBlittable)
										});
										// The group is only queued here; it is created in this
										// graph once its tasks have run, and this task is not
										// started in this pass.
										continue;
									}
									Debug.LogError("Could not find sub-group definition or entity group entity");
									continue;
								}
							}
							// The referrer's definition is the default; a procedural item
							// definition replaces it.
							int defID = task.GroupDefinitionReferrer.Blitted.Definition;
							GameItemInstance gameItem = task.Item;
							if (gameItem != null)
							{
								IDefinition itemDefinition = DLCPackInfo.Resolve<GameItemDefinition>(gameItem.GetInstanceData().Definition);
								IDefinition proceduralDefinition = itemDefinition as ProceduralGameItemDefinition;
								if (proceduralDefinition != null)
								{
									defID = proceduralDefinition.ID;
								}
								// The Claim flag chooses between claiming and releasing the item;
								// receiverPaused is passed for both claim arguments.
								if (task.Claim)
								{
									gameItem.TryClaim(receiverPaused, receiverPaused);
								}
								else
								{
									gameItem.TryUnclaim();
								}
							}
							task.Receiver.Value.LogDebug("searching for entity, def " + defID.ToString());
							// Collects matches from the receiver's group and then from each
							// ancestor's group, so the closest matches come first.
							List<Node> candidateNodes = new List<Node>();
							Node node = task.Receiver.Value;
							while (node != null)
							{
								List<Node> children = node.Group.GetAllNodesOfCategory(graph, (Node x) => x.Blitted.Value.Definition == defID, out List<Node> foundNodes, new List<Node>());
								candidateNodes.AddRange(children);
								node = node.Parent;
							}
							if (candidateNodes.Count <= 0)
							{
								Debug.LogError("Could not find sub-group definition");
								continue;
							}
							// The walk ends with node null, so groupNode starts null and only an
							// attachment owner match can set it.
							Node groupNode = node;
							// For a buildable attachment, the group is the candidate that owns the
							// item, and the receiver then becomes the item's owner.
							if (gameItem != null)
							{
								IDefinition itemDefinition = DLCPackInfo.Resolve<GameItemDefinition>(gameItem.GetInstanceData().Definition);
								if (itemDefinition != null && itemDefinition.TryCast<GameItemDefinition>().GetComponent(out BuildableAttachmentComponent buildableAttachmentComponent))
								{
									groupNode = candidateNodes.Find((Node x) => gameItem.OwnerNode == x);
									gameItem.OwnerNode = task.Receiver.Value;
								}
							}
							if (groupNode == null)
							{
								// Otherwise the first candidate whose group is not among this
								// update's created groups is used, or else the closest candidate
								// with a warning.
								groupNode = candidateNodes.Find((Node x) => !this._created.Exists((ActivitySubGroup f) => f.Group == x.Group));
								if (groupNode == null)
								{
									Debug.LogWarning("Could not find entity group with existing, name " + task.GroupDefinitionReferrer.Blitted.Definition.ToString() + ", but closest entity, def ");
									groupNode = candidateNodes[0];
								}
							}
							activitySubGroup.Group = groupNode.Group;
						}
					}
					// Each part of Init is applied to the group owner's transform only when it is
					// flagged valid.
					if (task.Init.Position.Valid)
					{
						activitySubGroup.Group.Owner.Blitted.Value.MutableTransform(graph).Position = task.Init.Position.Position;
					}
					if (task.Init.Rotation.Valid)
					{
						activitySubGroup.Group.Owner.Blitted.Value.MutableTransform(graph).Rotation = task.Init.Rotation.Rotation;
					}
					if (task.Init.Scale.Valid)
					{
						activitySubGroup.Group.Owner.Blitted.Value.MutableTransform(graph).Scale = task.Init.Scale.Scale;
					}
					graph.TransitionTo(task.KeepRunningIfComplete);
					this.Start(graphEntity, ref task, ref taskControls.ElementAt(task.IdxInGraph), ref graph.Transition);
				}
				// Creations queued by this entity's tasks are done here, in its own graph, once its
				// tasks have run, and are then cleared so no later entity does them again.
				foreach (ESExecuteTaskGetGroup.DelayedGroupCreate delayedGroupCreate in this._creates)
				{
					// The creator's pause state selects the graph lock used for the creation.
					graph.TryGetForPause(delayedGroupCreate.Creator, false, out bool creatorPaused);
					ActivitySubGroup createdSubGroup = new ActivitySubGroup();
					ActivitySubGroup.Create(ref createdSubGroup, delayedGroupCreate.Definition, delayedGroupCreate.Creator, delayedGroupCreate.AssociatedItem, graph.Lock(creatorPaused));
					// A join lets later tasks in this update whose receiver is the Actor reuse the
					// new group.
					if (delayedGroupCreate.Join)
					{
						this._joins.Add(new ESExecuteTaskGetGroup.DelayedJoin
						{
							Actor = delayedGroupCreate.StoreCreated.Component.Node,
							Group = createdSubGroup.Group
						});
					}
					if (delayedGroupCreate.StoreCreated.IsNotNull)
					{
						delayedGroupCreate.StoreCreated.InitialiseWithGraph(ref graph, createdSubGroup.Group);
					}
					// With no parent the group joins the world root; otherwise it is attached
					// under the parent node.
					if (delayedGroupCreate.Parent == null)
					{
						createdSubGroup.Group.AddToWorld(ref graph);
					}
					else
					{
						createdSubGroup.Group.AddToParent(ref graph, delayedGroupCreate.Parent);
					}
					// Recording the group lets later tasks with the same group ID find it instead
					// of searching.
					this._created.Add(createdSubGroup);
				}
				this._creates.Clear();
				graph.FinishSubgraph(true);
			}).WithoutBurst().Run();
		}

		/// <summary>
		/// The control is marked completed only when it was cancelled.
		/// </summary>
		private void Start(Entity graphEntity, [In] ref EDBTaskGetGroup task, ref EDBControlTask control, ref TransitionBlittable transition)
		{
			control.IsCompleted = control.Cancelled;
		}

		/// <summary>
		/// Holds one group creation that waits until the entity's task loop has finished.
		/// </summary>
		private class DelayedGroupCreate
		{
			public ActivitySubGroupDefinition Definition;

			public Node Parent;

			public Node Creator;

			public GameItemInstance AssociatedItem;

			public bool Join;

			public EntityBlittable StoreCreated;
		}

		/// <summary>
		/// Links an actor node to a group created this update.
		/// </summary>
		private class DelayedJoin
		{
			public Node Actor;

			public Group Group;
		}
	}
}
