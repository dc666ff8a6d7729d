/*
 * Authoring definition that ties the end-matchmaking task to its buffer element; it declares no
 * fields and adds no validation.
 */
using System;
using BELLENO.Core.GOOSE;

#nullable disable
namespace JALTETOR;

[Serializable]
public class TaskEndMatchmakingDefinition : TaskDefinition<EDBTaskEndMatchmaking>
{
    protected override void ValidateDataInternal(GraphDefinition context, StateDefinition state, bool withRuntimeLog) { }

}
