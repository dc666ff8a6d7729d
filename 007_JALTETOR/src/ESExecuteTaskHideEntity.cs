/*
 * Task executor system that binds the generic ESExecuteTask base to the EDBTaskHideEntity buffer
 * element type.
 */
using Unity.Entities;
using BELLENO.Core.GOOSE;

namespace JALTETOR;

public class ESExecuteTaskHideEntity : ESExecuteTask<EDBTaskHideEntity>
{
    private EntityQuery query;

    protected override void UpdateAll()
    {
    }

    private static void Start(in ECGraph ecGraph, ref EDBControlTask control, EntityCommandBuffer.ParallelWriter commandBuffer, int jobIndex)
    {
    }
}
