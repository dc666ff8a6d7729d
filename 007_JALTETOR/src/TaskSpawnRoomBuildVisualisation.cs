/*
 * Defines the serializable definition of a room build visualisation task. It holds a facing
 * direction, an anchor cell and a size, and CreateBlittable receives the matching element by ref.
 */
using System;
using Unity.Entities;
using UnityEngine;
using BELLENO;
using BELLENO.Core;
using BELLENO.Core.GOOSE;

namespace JALTETOR;

[Serializable]
public class TaskSpawnRoomBuildVisualisation : TaskDefinition<EDBTaskSpawnRoomBuildVisualisation>
{
    public TutorialPlacementGhost.FacingDirection FacingDirection;

    /// <summary>
    /// Vector2Int keeps the anchor as whole-number cell coordinates.
    /// </summary>
    public Vector2Int AnchorCell;

    /// <summary>
    /// Also a Vector2Int, so the size is held in whole cells.
    /// </summary>
    public Vector2Int Size;

    public override void CreateBlittable(ref EDBTaskSpawnRoomBuildVisualisation element, GraphDefinition graph)
    {
    }

    protected override void ValidateDataInternal(GraphDefinition context, StateDefinition state, bool withRuntimeLog)
    {
    }
}
