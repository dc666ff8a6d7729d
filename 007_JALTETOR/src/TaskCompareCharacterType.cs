/*
 * Authoring definition of a character-type comparison task, tied to EDBTaskCompareCharacterType as
 * its blittable counterpart.
 */
using System;
using System.Collections.Generic;
using BELLENO.Core.GOOSE;
using UnityEngine;

namespace JALTETOR;

[Serializable]
public class TaskCompareCharacterType : TaskDefinition<EDBTaskCompareCharacterType>
{
    /// <summary>
    /// Unity serializes enums by integer value, so renumbering changes saved data.
    /// </summary>
    public enum EType
    {
        Staff = 0,
        Student = 1,
        Visitor = 2,
        StaffOnTheJob = 3
    }

    /// <summary>
    /// SerializeReference keeps the concrete subclass and its fields.
    /// </summary>
    [SerializeReference]
    public DynamicEntity_Character Target;

    public EType Type;

    public override void CreateBlittable(ref EDBTaskCompareCharacterType element, GraphDefinition graph)
    {
    }

    public override List<StaticString> GetEvents()
    {
        // Returns null rather than an empty list.
        return null;
    }

    protected override void ValidateDataInternal(GraphDefinition context, StateDefinition state, bool withRuntimeLog)
    {
    }
}
