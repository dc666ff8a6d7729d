/*
 * Defines the spawn-minion-item task and turns it into the runtime EDBTaskSpawnMinionItem element.
 * CreateBlittable converts each authored reference into blittable form against the
 * GraphDefinition. AppendBlittable then passes each of those fields through
 * Runtime_AppendBlittable against a runtime Graph. Validation checks that something to spawn and
 * somewhere to spawn it are both set.
 */
using System;
using System.Collections.Generic;
using BELLENO.Core;
using BELLENO.Core.GOOSE;
using BELLENO.Game;
using UnityEngine;
namespace JALTETOR;
[Serializable]
public class TaskSpawnMinionItem : TaskDefinition<EDBTaskSpawnMinionItem>
{
	[SerializeReference]
	public DynamicEntity_Item SourceItem;

	public GameItemDefinition SingleItemDef;

	public GameItemList ItemListDef;

	public bool UseSourceShuffleAreas;

	[SerializeReference]
	public IVector3 AtPosition;

	[SerializeReference]
	public IFloat AtRotation;

	public FloorAreaUtils.Requirement AvoidItems;

	[SerializeReference]
	public DynamicEntity_Item StoreItemTo;

	public override void CreateBlittable(ref EDBTaskSpawnMinionItem element, GraphDefinition graph)
	{
		base.CreateBlittable(ref element, graph);
		// AvoidItems and UseSourceShuffleAreas are plain values copied directly, which is why
		// AppendBlittable leaves them untouched.
		element.AvoidItems = AvoidItems;
		element.SourceItem = Runtime_CreateBlittable(SourceItem, graph);
		element.SingleItemDef = Runtime_CreateBlittable(SingleItemDef, graph);
		element.ItemListDef = Runtime_CreateBlittable(ItemListDef, graph);
		element.UseSourceShuffleAreas = UseSourceShuffleAreas;
		element.AtPosition = Runtime_CreateBlittable(AtPosition, graph);
		element.AtRotation = Runtime_CreateBlittable(AtRotation, graph);
		// The authored StoreItemTo field feeds the element's differently named
		// StorePostSpawnItemTo.
		element.StorePostSpawnItemTo = Runtime_CreateBlittable(StoreItemTo, graph);
	}

	/// <summary>
	/// This method covers the same six reference fields that CreateBlittable converts, so a
	/// reference field added there and not here would never go through the append step.
	/// </summary>
	protected override void AppendBlittable(ref EDBTaskSpawnMinionItem element, Graph graph)
	{
		element.SourceItem = Runtime_AppendBlittable(element.SourceItem, graph);
		element.SingleItemDef = Runtime_AppendBlittable(element.SingleItemDef, graph);
		element.ItemListDef = Runtime_AppendBlittable(element.ItemListDef, graph);
		element.AtPosition = Runtime_AppendBlittable(element.AtPosition, graph);
		element.AtRotation = Runtime_AppendBlittable(element.AtRotation, graph);
		element.StorePostSpawnItemTo = Runtime_AppendBlittable(element.StorePostSpawnItemTo, graph);
	}

	protected override void ValidateDataInternal(GraphDefinition context, StateDefinition state, bool withRuntimeLog)
	{
		// Either a single definition or a list is enough; only both being null is an error, and a
		// source item or a position likewise suffices below.
		if (SingleItemDef == null && ItemListDef == null)
		{
			TransitionEventLogger.LogError("No single item definition specified to spawn in task SpawnElement", logToConsole: true);
		}
		if (SourceItem == null && AtPosition == null)
		{
			TransitionEventLogger.LogError("Nowhere to spawn the element in task SpawnElement. Please register a source or specify a position.", logToConsole: true);
		}
		base.ValidateDataInternal(context, state, withRuntimeLog);
	}

	public override List<StaticString> GetEvents()
	{
		// Callers asking this task for its events get null here rather than an empty list.
		return null;
	}
}
