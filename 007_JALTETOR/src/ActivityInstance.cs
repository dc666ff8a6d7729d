/*
 * Base for a running activity: it builds its entity, registers itself once with the activity
 * database, and manages the actors taking part in it. CreateEntity sets up the owner entity and
 * the components before Register, so the database files an instance whose owner and definition are
 * in place. Destroy deregisters it again. On joining, participants get a tag and, for characters,
 * a default attribute modifier; on leaving they lose both.
 */
using System;
using System.Collections.Generic;
using System.Text;
using BELLENO.Core;
using BELLENO.Core.DebugScreens;
using BELLENO.Core.GOOSE;
using BELLENO.Core.Utils;
using UnityEngine;

namespace JALTETOR;

public abstract class ActivityInstance : Group
{
	public readonly ActivityDefinition Definition;

	private float _startTime;

	private bool _registered;

	public TagInteractionTable InteractionTable
	{
		get
		{
			// Owner is typed as IActivityOwner, so this returns null only when Owner is null.
			if (Owner is IActivityOwner activityOwner)
			{
				return activityOwner.InteractionTable;
			}
			return null;
		}
	}

	public abstract IActivityOwner Owner { get; }

	/// <summary>
	/// The calculation this activity carries (for example an ActivityAttributeModifierCalculation).
	/// </summary>
	public object CalculationInstance { get; set; }

	public Vector3 WorldStartPosition
	{
		get
		{
			if (this is IActivityWorldStartPosition { WorldStartPosition: var worldStartPosition })
			{
				return worldStartPosition;
			}
			// Without IActivityWorldStartPosition, Definition must be an ActivityObjectDefinition,
			// or this cast throws InvalidCastException.
			ActivityObjectDefinition activityObjectDefinition = (ActivityObjectDefinition)Definition;
			return activityObjectDefinition.Position;
		}
	}

	public FloorAreaInstance OwningFloorArea
	{
		get
		{
			if (this is IActivityOwningFloorArea activityOwningFloorArea)
			{
				return activityOwningFloorArea.OwningFloorArea;
			}
			return null;
		}
	}

	public override void DisplayDebugLink(DebugWindowManager.DebugWindow window, string prefix = "", string suffix = "")
	{
		// The pooled builder is cleared before use and released after ToString, so each call
		// writes one line of the form "<name id> (<type constant>)".
		StringBuilder stringBuilder = StringBuilderPool.Get();
		stringBuilder.Clear();
		stringBuilder.Append(Definition.ToStringNameId());
		stringBuilder.Append(" (");
		stringBuilder.Append(GetType().ConstantName());
		stringBuilder.Append(")");
		DebugUtils.DebugLogLink(window, prefix, stringBuilder.ToString(), suffix, DebugActiveTagWindow.CLASS_IDENTIFIER);
		StringBuilderPool.Release(stringBuilder);
		GOOSEObjectDebug.DisplayGOOSEObjectThisPropertyFields(window, "  ", this);
		Owner.DisplayDebugLink(window, "  Owner: ", "");
		Actor actor = BELLENO.Global.AI.ActorByName(Definition.ID);
		if (actor != null)
		{
			actor.DisplayDebugLink(window, "  Actor: ", "");
		}
	}

	public override void CreateEntity()
	{
		base.CreateEntity();
		UpdateOwnerEntity();
		Definition.AddComponents(this);
		AddComponents();
		Definition.Apply();
		// Register runs last, after the components and the definition are applied, so the database
		// tables see the finished instance and its owner's current areas.
		_startTime = BELLENO.Global.World.ClockTime;
		Register();
	}

	public virtual void Register()
	{
		if (_registered)
		{
			// A second Register only logs an error; the tables are not added to again.
			BELLENO.Global.HealthSystem.ReportLogError("Already registered", GetType().Name);
			return;
		}
		ActivityDatabase.Instance.AddActivity(this);
		_registered = true;
	}

	public virtual void Deregister()
	{
		if (_registered)
		{
			ActivityDatabase.Instance.RemoveActivity(this);
			_registered = false;
		}
	}

	public override void Destroy()
	{
		base.Destroy();
		Deregister();
	}

	public override bool AddParticipant(Actor actor, bool useGroupGraph = true)
	{
		// Null actors and actors with a ByName of -1 are rejected before any tag or modifier is
		// added.
		if (actor == null || actor.ByName == -1)
		{
			return false;
		}
		actor.Tree.Tags.Add(Instance_Standard.Identifier, this, actor.defaultOwnershipCategory, -1f);
		if (actor is CharacterInstance character)
		{
			character.Modifiers.VariableSnapshots.AddDefaultAttributeModifier(Instance_Standard.Identifier, this);
		}
		base.AddParticipant(actor, useGroupGraph);
		if (actor.MainParticipant == null)
		{
			actor.MainParticipant = new WeakReference<Group>(this);
		}
		// Returns true only when this activity is the actor's main participant. An actor already
		// held by another live group joins but gets false. An actor whose weak target has been
		// collected also gets false, since a non-null MainParticipant is not replaced.
		return actor.MainParticipant.TryGetTarget(out var target) && target == this;
	}

	public override bool RemoveParticipant(Actor actor)
	{
		if (actor == null || actor.ByName == -1)
		{
			return false;
		}
		base.RemoveParticipant(actor);
		// MainParticipant is cleared only when it points at this activity, so another group's
		// claim stays.
		if (actor.MainParticipant != null && actor.MainParticipant.TryGetTarget(out var target) && target == this)
		{
			actor.MainParticipant = null;
		}
		actor.Tree.Tags.Remove(Instance_Standard.Identifier, this);
		if (actor is CharacterInstance character)
		{
			character.Modifiers.VariableSnapshots.RemoveAttributeModifier(Instance_Standard.Identifier, this);
		}
		return true;
	}

	public abstract void UpdateOwnerEntity();

	public void AddComponents()
	{
	}


	/// <summary>
	/// UID of the definition of the item the activity runs on (0 when a character owns it).
	/// </summary>
	public long activityUID => Owner is GameItemInstance item && item.Definition != null ? item.Definition.Id : 0;

	/// <summary>
	/// The blackboard the activity's graph keeps on its entity.
	/// </summary>
	public BlackboardRef GetCFBBlackboardReference() => new BlackboardRef(Entity);

	/// <summary>
	/// The entity of the item or character that owns the activity.
	/// </summary>
	public BlittedEntity GetOwnerEntity() => new BlittedEntity(Owner is BELLENO.Core.Entities.ManagedEntity owner ? owner.Entity : Unity.Entities.Entity.Null, Definition != null ? Definition.ID : 0);
	public int generationId;
	public static ActivityInstance Invalid;
	public Vector3 Position;
}
