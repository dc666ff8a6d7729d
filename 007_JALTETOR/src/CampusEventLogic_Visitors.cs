/*
 * Defines a campus event that brings visitors onto the campus. It is configured by visitor
 * numbers, a status icon, crowd and arrival-point flags, arrival methods, three graphs for start,
 * end and interruption, and an optional advisor message. The nested Instance is the runtime
 * object: it keeps the definition, an entity cluster, a list of visitors still to arrive and a set
 * of visitor instances. It receives the character Arrived and Departed events and a message
 * choice.
 */
using System.Collections.Generic;
using JALTETOR.CharacterEvents.Character;
using BELLENO.Core;
using BELLENO.Core.GOOSE;
using UnityEngine;

namespace JALTETOR;

[System.Serializable]
public class CampusEventLogic_Visitors : CampusEventLogicDefinition
{
	public class Instance : CampusEventLogic
	{
		private Unity.Entities.Entity _cluster;

		private CampusEventLogic_Visitors _definition;

		private List<VisitorInstance> _visitorsYetToArrive;

		/// <summary>
		/// Being a HashSet, it holds each visitor instance at most once, and with only a getter the
		/// set cannot be replaced from outside.
		/// </summary>
		public System.Collections.Generic.HashSet<VisitorInstance> VisitorInstances { get; }

			private void OnArrived(JALTETOR.CharacterEvents.Character.Arrived e)
		{
		}

			private void OnDeparted(JALTETOR.CharacterEvents.Character.Departed e)
		{
		}

			private bool OnMessageSelected(int choice)
		{
			return default;
		}

		public override int ID => default;

		public override CampusEventLogicDefinition Definition => default;

		public override void End(bool cancelled)
		{
		}

		public override CampusEventLogicSaveData CreateSaveData()
		{
			return default;
		}

		public override void PostRestoreSave()
		{
		}

		public override void Destroy()
		{
		}

			private void Leave()
		{
		}
	}

	public int[] Visitors;

	public EStatusIcon StatusIcon;

	public bool ArriveAsCrowd;

	public bool UseClosestArrivalPoint;

	public ArrivalMethodDefinition[] ArrivalMethods;

	public GraphDefinition GraphStart;

	public GraphDefinition GraphEnd;

	public GraphDefinition GraphInterrupted;

	/// <summary>
	/// SerializeReference lets Unity store any subclass of MessageAdvisorDefinition here, or leave
	/// the field empty.
	/// </summary>
	[UnityEngine.SerializeReference]
	public MessageAdvisorDefinition OptionalAdvisorMessage;

	public override CampusEventLogic Create(CampusEventInstance campusEvent)
	{
		return default;
	}

	public override CampusEventLogic CreateFromSave(CampusEventInstance campusEvent, CampusEventLogicSaveData saveData, ManagedEntityDictionary entities)
	{
		return default;
	}

	public override CampusEventLogicDynamicData CreateDynamicData()
	{
		return default;
	}

	public CampusEventLogic_Visitors()
	{
	}
}
