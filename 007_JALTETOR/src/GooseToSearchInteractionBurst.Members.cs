using Unity.Entities;
using BELLENO.Core.GOOSE;

namespace JALTETOR
{
	public static partial class GooseToSearchInteractionBurst
	{
		/// <summary>
		/// One site a search starts from: the variables it reads and how its room is resolved.
		/// </summary>
		[System.Serializable]
		public struct SearchLocation
		{
			public enum Type { Direct, Randomized }

			public enum Property { Null, Access, Room }

			public static readonly SearchLocation Empty = default;

			// Index of the bool variable that picks this site in a randomized search.
			public int Destination;

			// The entity variable the site searches from.
			public VariableReference Reference;

			// How the room is resolved from the variable (see FindRoomVariable).
			public Property Source;
		}

		/// <summary>
		/// A variable of the graph's buffers, by its index.
		/// </summary>
		[System.Serializable]
		public struct VariableReference
		{
			public int Destination;
		}

		/// <summary>
		/// The sites of a search, and how they are chosen from.
		/// </summary>
		[System.Serializable]
		public struct SearchSites
		{
			public SearchLocation.Type TargetType;
			public SearchLocation[] Targets;

			public int TargetCount => Targets == null ? 0 : Targets.Length;

			public SearchLocation this[int index] => Targets[index];
		}

		/// <summary>
		/// The interaction controller of the character that runs the search.
		/// </summary>
		public struct ControllerReference
		{
			public Entity Entity;
		}

		public static ControllerReference interactionController;

		/// <summary>
		/// Resolves a site to its room node and counts the node's locators that the graph still waits on.
		/// Empty when the controller does not offer the locator type the search requires.
		/// </summary>
		public static FindNodeReturn FindNode(SearchLocation.Type type, ref SearchLocation site, Entity locationVariable, in ECGraph graph, ComponentDataFromEntity<ECRoomOccupant> cfeRoomOccupant, ComponentDataFromEntity<ECFloorArea> cfeFloorArea, int locatorTypeRequired, int locatorType, ECCharacterAttributes attributes)
		{
			if (locatorTypeRequired != 0 && locatorTypeRequired != locatorType)
				return FindNodeReturn.Empty;

			Entity room = cfeRoomOccupant.HasComponent(locationVariable) ? cfeRoomOccupant[locationVariable].RoomEntity : locationVariable;
			if (room == Entity.Null && cfeFloorArea.HasComponent(locationVariable))
				room = cfeFloorArea[locationVariable].OwningRoom;
			if (room == Entity.Null)
				return FindNodeReturn.Empty;

			int total = 0;
			if (graph.NodeDefs != null)
				foreach (var def in graph.NodeDefs.Values)
					if (def.Owner == room)
						total++;
			int pending = graph.PendingLocatorsCount(room);
			return new FindNodeReturn { Entity = room, ContainsPendingLocators = pending > 0, PendingLocatorCount = pending, TotalLocatorCount = total };
		}
	}
}
