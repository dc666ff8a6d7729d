/*
 * Authoring definition of the show-offscreen-tracker task: it names what kind of object to track,
 * bakes the character and item references into the runtime EDBShowTaskOffscreenTracker element,
 * and validation checks that some target exists.
 */
using System;
using BELLENO.Core;
using BELLENO.Core.GOOSE;
using BELLENO.Game;
using UnityEngine;
namespace JALTETOR;
[Serializable]
public class TaskShowOffscreenTracker : TaskDefinition<EDBShowTaskOffscreenTracker>
{
	public enum TrackedObjectType
	{
		Character,
		GameItem,
		GhostPlacementObject,
		GameItemDefinition
	}

	public TrackedObjectType ObjectType;

	[SerializeReference]
	public DynamicEntity_Character TargetCharacter;

	[SerializeReference]
	public DynamicEntity_Item TargetItem;

	public GameItemDefinition TargetItemDefinition;

	public RoomDefinition TargetItemRoomDefinition;

	public override void CreateBlittable(ref EDBShowTaskOffscreenTracker element, GraphDefinition graph)
	{
		base.CreateBlittable(ref element, graph);
		// Null targets are skipped, so that element field is not converted and keeps whatever
		// value it already had.
		if (TargetCharacter != null)
		{
			element.TargetCharacter = Runtime_CreateBlittable(TargetCharacter, graph);
		}
		if (TargetItem != null)
		{
			element.TargetItem = Runtime_CreateBlittable(TargetItem, graph);
		}
	}

	protected override void ValidateDataInternal(GraphDefinition context, StateDefinition state, bool withRuntimeLog)
	{
		// Ghost placement objects need no explicit target, so GhostPlacementObject with all three
		// targets null passes; any other type needs a character, an item or an item definition.
		if (TargetCharacter == null && TargetItem == null && ObjectType != TrackedObjectType.GhostPlacementObject && TargetItemDefinition == null)
		{
			TransitionEventLogger.LogError("No target object specified", logToConsole: true);
		}
	}
}
