/*
 * A system holding per-entity component lookups for room occupancy, floor area, character
 * attributes, interaction controllers and self-study assignments, alongside an interaction search
 * helper, an entity query and a profiler marker.
 */
using System.Runtime.CompilerServices;
using BELLENO.Core;
using BELLENO.Core.Entities;
using BELLENO.Core.GOOSE;
using Unity.Entities;
using Unity.Jobs;
using Unity.Mathematics;
using Unity.Profiling;

namespace JALTETOR;

public partial class ESDebugTaskInteract : SystemBase
{
	protected override void OnUpdate() { }
	private CFESearchInteraction _cfeSearchInteraction;

	private ComponentDataFromEntity<ECRoomOccupant> _cfeOccupant;

	private ComponentDataFromEntity<ECFloorArea> _cfeFloorArea;

	private ComponentDataFromEntity<ECCharacterAttributes> _cfeAttributes;

	private ComponentDataFromEntity<ECInteractionControllerSimple> _cfeInteractionController;

	private ComponentDataFromEntity<ECSelfStudyAssignment> _cfeSelfStudy;

	private EntityQuery _query;

	/// <summary>
	/// Times a code region in Unity's profiler between its Begin and End calls.
	/// </summary>
	private ProfilerMarker _profilerMarker;
}
