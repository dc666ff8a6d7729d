using BELLENO.AtomosSystem.DebugSystems;
using BELLENO.AtomosSystem.Inspectors;
using BELLENO.CHARACTERCONTROLLER;
using BELLENO.Core;
using BELLENO.Core.Characters;
using BELLENO.Core.Dynamics;
using BELLENO.Core.Entities;
using BELLENO.Core.GOOSE;
using BELLENO.Core.Inspectors;
using BELLENO.Game;
using BELLENO.Game.Breakdown;
using BELLENO.HUD;
using BELLENO.Input;
using BELLENO.Utilities;
using UnityEngine;
using Unity.Entities;
using Unity.Mathematics;
using Unity.Transforms;
namespace JALTETOR;
/// <summary>
/// Starts the offscreen tracker task when its graph reaches it.
/// </summary>
public class ESExecuteShowOffscreenTracker : ESExecuteTask<EDBShowTaskOffscreenTracker>
{
	/// <summary>
	/// Only sets the running flag; unlike the pause marker task, preload completion is never set
	/// here.
	/// </summary>
	private static void Start(Entity graphEntity, in EDBShowTaskOffscreenTracker task, ref EDBControlTask control)
	{
		control.TaskControlFlags |= EDB_GlobalTaskFlags.Running;
	}
}
