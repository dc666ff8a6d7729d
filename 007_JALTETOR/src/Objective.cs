/*
 * Runtime state of one objective: it owns an ECS entity that points back to it, so
 * ESUpdateObjectiveProgress can drive UpdateProgress each frame. UpdateProgress runs the
 * OnProgress hook and checks the sub-goals. When they allow it, Complete fixes the final status,
 * publishes an event, hands out rewards, detaches the sub-goals and notifies OnCompletion.
 * Completion is guarded by an Active status, so it happens at most once per activation. Save and
 * RestoreFromSave turn status and sub-goal completions into ObjectiveSaveData.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using JALTETOR;
using BELLENO.Core;
using BELLENO.Core.Entities;
using BELLENO.Core.GOOSE;
using BELLENO.Core.Localisation;
using Unity.Entities;
using UnityEngine;

namespace JALTETOR
{
	public abstract class Objective : Node
	{
		public class DisplayInfo
		{
			public ObjectiveType Type;

			public LocalisedString Title;

			public bool CanBeDismissed;
		}

		public ObjectiveDefinition Definition { get; private set; }

		public ObjectiveStatus Status { get; private set; }

		public ObjectiveCompletion Completion { get; protected set; }

		public DisplayInfo DynamicDisplayInfo { get; private set; }

		public List<ISubGoal> SubGoals { get; }

		public Action<Objective, ObjectiveCompletion> OnCompletion;

		public bool IsVisible;

		public bool IsDirty;

		protected bool _isRestoreFromSave;

		private bool _hasProgressed;

		private bool _allowedCompletionState;

		private float _allowedCompletionTimestamp;

		protected override string CreateName()
		{
			return $"Objective_{Definition.Name}";
		}

		protected void SetStatus(ObjectiveStatus status)
		{
			Status = status;
		}

		public virtual bool HasVisibleSubGoals => false;

		private LocalisedString GetTitleText()
		{
			return Definition.Name;
		}

		public override void CreateEntity()
		{
			if (!EntityAlive)
			{
				base.CreateEntity();
				Entity = EntityManager.CreateEntity();
				EntityManager.AddComponentData(Entity, default(ECObjective));
				// The back-reference to this object is what lets ESUpdateObjectiveProgress find
				// the objective through an entity query.
				ECManagedEntityRef eCManagedEntityRef = default(ECManagedEntityRef);
				eCManagedEntityRef.Ref = this;
				EntityManager.AddComponentData(Entity, eCManagedEntityRef);
				var (str, eCTooltipStringsData) = Definition.TooltipFetcher.Get();
				// The tooltip component is added only when the fetched string is non-empty and the
				// data is valid.
				if (str is {Length: >0} && eCTooltipStringsData.IsValid())
				{
					eCTooltipStringsData.FetchTranslations(GetTitleText());
					EntityManager.AddComponentData(Entity, eCTooltipStringsData);
				}
				OnProgress();
				// Only child SubGoal nodes get entities and rendering; other child node types are
				// ignored.
				base.ChildrenNodes.ForEach(delegate (Node child)
				{
					if (child is SubGoal subGoal)
					{
						subGoal.CreateEntity();
						subGoal.ToggleRendering(toggle: true);
					}
				});
			}
		}

		public virtual void DestroyEntity()
		{
			if (EntityAlive)
			{
				// Uses the default world's EntityManager, not the one used for creation. Entity is
				// reset to Null so that EntityAlive reports false afterwards.
				Entity.SafeDestroy(Unity.Entities.World.DefaultGameObjectInjectionWorld.EntityManager);
				Entity = Entity.Null;
			}
		}

		public override void Destroy()
		{
			base.Destroy();
			DestroyEntity();
		}

		protected override bool DestroyEntityInternal()
		{
			return true;
		}

		protected void Discover()
		{
			AddToDiscoveredEntityTypes();
		}

		public void Start(bool restoredFromSave = false)
		{
			// Stored before the hooks run so that SetSubGoalsStatus, reached from OnStart
			// overrides, can see whether this is a restore.
			_isRestoreFromSave = restoredFromSave;
			Discover();
			OnStart();
			StartChildren();
		}

		protected virtual void OnStart()
		{
		}

		/// <summary>
		/// The integer code is cast to ObjectiveCompletion in the private Complete(int) overload.
		/// </summary>
		public virtual void ForceSuccess()
		{
			Complete(1);
		}

		public virtual void Abandon()
		{
			Complete(2);
		}

		protected void ForceFail()
		{
			Complete(0);
		}

		public virtual void OnProgress()
		{
		}

		private void OnSubGoalStatusChange()
		{
			// Progress is re-evaluated only once the clock reaches _allowedCompletionTimestamp;
			// earlier changes are dropped, not queued.
			if (Time.time >= _allowedCompletionTimestamp)
			{
				UpdateProgress();
			}
		}

		public void UpdateProgress()
		{
			// The progress event fires only the first time this is called while the objective is
			// Active.
			if (Status == ObjectiveStatus.Active && !_hasProgressed)
			{
				_hasProgressed = true;
				PublishEvent(ObjectiveCondition.OnProgress(this));
			}
			OnProgress();
			// Calling this again after completion is harmless, because Complete does nothing
			// unless Status is Active.
			if (CheckForObjectiveCompletion())
			{
				Complete(ObjectiveCompletion.Successful);
			}
		}

		public void SetSubGoalsStatus(ESelectionType selection, ObjectiveStatus status, [Optional] List<int> selectionIndices)
		{
			int index = 0;
			// On a restore, the range start is ignored and the loop starts at 0. Outside a
			// restore, Range requires a non-null, non-empty selectionIndices.
			if (!_isRestoreFromSave)
			{
				if (selection == ESelectionType.Range)
				{
					index = selectionIndices[0];
				}
			}
			for (int i = index; i < SubGoals.Count; i++)
			{
				// Entries that are not SubGoal are skipped and do not count toward the SingleItem
				// stop.
				if (!(SubGoals[i] is SubGoal subGoal))
				{
					continue;
				}
				if (status == ObjectiveStatus.Active)
				{
					subGoal.Start();
				}
				else
				{
					// For non-Active statuses, the nested SubGoal children are marked; any status
					// other than Completed or Failed changes nothing.
					subGoal.ChildrenNodes.ForEach(delegate (Node child)
					{
						if (child is SubGoal childGoal)
						{
							if (status == ObjectiveStatus.Completed)
							{
								childGoal.SetCompleted();
							}
							else if (status == ObjectiveStatus.Failed)
							{
								childGoal.SetFailed();
							}
						}
					});
				}
				if (subGoal.TargetEntity != null && !subGoal.TargetEntity.IsDiscovered)
				{
					Discover(subGoal.TargetEntity);
				}
				// SingleItem processes only the first SubGoal reached. Range and All continue to
				// the end of the list.
				if (selection == ESelectionType.SingleItem)
				{
					break;
				}
			}
		}

		protected void StartSubGoals()
		{
			SetSubGoalsStatus(ESelectionType.All, ObjectiveStatus.Active);
		}

		private void Complete(int completionCode)
		{
			Complete((ObjectiveCompletion)completionCode);
		}

		protected virtual void Complete(ObjectiveCompletion completionType)
		{
			// The final status is set before the event is published and rewards are given, so
			// listeners see the settled state.
			if (Status == ObjectiveStatus.Active)
			{
				DebugLogger.Info($"Objective 结束：{this.Name},\n Completion:{Enum.GetName(typeof(ObjectiveCompletion), completionType)},\n allow Completion:{_allowedCompletionState},\n Dismissable:{Definition.CanBeDismissed}.", this, Color.blue);
				Completion = completionType;
				SetStatus(completionType == ObjectiveCompletion.Successful ? ObjectiveStatus.Completed : ObjectiveStatus.Failed);
				PublishEvent(ObjectiveCondition.OnCompleted(this));
				GiveRewards();
				EndChildren();
				// Dismissable objectives are hidden on success or abandonment but stay visible on
				// failure. IsDirty marks the change for whatever consumes it.
				if (completionType != ObjectiveCompletion.Failed && Definition.CanBeDismissed)
				{
					IsVisible = false;
					IsDirty = true;
				}
				OnCompletion?.Invoke(this, completionType);
			}
		}

		private void GiveRewards()
		{
			Game game = Game.Instance;
			if (!game)
			{
				return;
			}
			ObjectiveDefinition definition = Definition;
			if (definition != null && definition.IsRewardable)
			{
				DebugLogger.Info($"Objective 奖励：{this.Name}", this, Color.blue);
				ObjectiveCompletion completion = Completion;
				IReward[] rewards = GetRewards(completion);
				// A null reward list returns early, so the reward container is skipped as well.
				if (rewards == null)
				{
					return;
				}
				Message message = null;
				if (Definition.SuccessNotification != null)
				{
					foreach (IReward reward in rewards)
					{
						// Each reward may produce its own inbox notification, so three rewards can
						// add up to three messages before the container message.
						message = Definition.SuccessNotification.Get(reward);
						if (message != null)
						{
							message.Priority = 2;
							game.InboxManager.AddMessage(message);
						}
					}
				}
				RewardContainer rewardContainer = GetRewardContainer(completion);
				if (rewardContainer != null)
				{
					rewardContainer.AddReward(rewards);
					game.InboxManager.AddMessage(rewardContainer);
				}
			}
		}

		/// <summary>
		/// Coroutine that waits the given realtime span, then posts the message if a Game instance
		/// still exists.
		/// </summary>
		private IEnumerator DelaySendRewardNotification(Message rewardMessage, WaitForSecondsRealtime waitTime)
		{
			yield return waitTime;
			Game game = Game.Instance;
			if (game)
			{
				game.InboxManager.AddMessage(rewardMessage);
			}
		}

		protected virtual bool CheckForObjectiveCompletion()
		{
			// Order matters. For example, with [All completed, SingleItem active, All active] the
			// third entry returns false. A completed SingleItem placed before an unfinished All
			// returns true at once. Failed All entries do not block completion, and an empty list
			// counts as complete.
			foreach (ISubGoal subGoal in SubGoals)
			{
				bool isCompleted = subGoal.Status == ObjectiveStatus.Completed;
				if (subGoal.Definition.SelectionType == ESelectionType.All)
				{
					if (!isCompleted && subGoal.Status != ObjectiveStatus.Failed)
					{
						return false;
					}
				}
				else if (subGoal.Definition.SelectionType == ESelectionType.SingleItem && isCompleted)
				{
					return true;
				}
			}
			return true;
		}

		protected virtual RewardContainer GetRewardContainer(ObjectiveCompletion completionType)
		{
			return Definition.RewardTable.Find(completionType).Item1;
		}

		protected virtual IReward[] GetRewards(ObjectiveCompletion completionType)
		{
			// Returns null when the table entry has no weighted reward source.
			return Definition.RewardTable.Find(completionType).Item2?.GetWeightedRewards();
		}

		public void RestoreFromSave(in ObjectiveSaveData data)
		{
			// The save data is not read here. Restoring only re-runs the timestamp-gated progress
			// check.
			OnSubGoalStatusChange();
		}

		public void Save(out ObjectiveSaveData result)
		{
			result = new ObjectiveSaveData
			{
				DefinitionID = Definition.ID,
				Status = Status,
				Completion = Completion,
				IsAccepted = false,
				SubGoals = new List<ISubGoalSaveData>()
			};
			foreach (ISubGoal subGoal in SubGoals)
			{
				SubGoalSaveData subGoalSaveData = default(SubGoalSaveData);
				subGoalSaveData.DefinitionId = subGoal.Definition.Id;
				// Each sub-goal's Completion, narrowed to sbyte, is stored in the save data's
				// Status field.
				subGoalSaveData.Status = (sbyte)subGoal.Completion;
				SubGoalSaveData item = subGoalSaveData;
				result.SubGoals.Add(item);
			}
		}

		public virtual void OnUISelect()
		{
		}

		/// <summary>
		/// Static, so it is shared by every objective instance. The set ignores repeat adds of the
		/// same type.
		/// </summary>
		private static readonly HashSet<Type> DiscoveredEntityTypes = new HashSet<Type>();

		/// <summary>
		/// Records that an objective of this type has been seen.
		/// </summary>
		private void AddToDiscoveredEntityTypes()
		{
			DiscoveredEntityTypes.Add(GetType());
		}

		private void Discover(SubGoal target)
		{
			target.Discover();
		}

		private void PublishEvent<T>(T gameEvent) where T : IGameEvent
		{
			EventBus.Publish(gameEvent);
		}

		/// <summary>
		/// Starts the sub-goals held under this objective.
		/// </summary>
		private void StartChildren()
		{
			foreach (Node child in ChildrenNodes)
			{
				if (child is SubGoal subGoal)
				{
					subGoal.Start();
				}
			}
		}

		/// <summary>
		/// Detaches the sub-goals held under this objective from their owners.
		/// </summary>
		private void EndChildren()
		{
			foreach (Node child in ChildrenNodes)
			{
				if (child is SubGoal subGoal)
				{
					subGoal.DetachFromEntity();
				}
			}
		}
	}
}
