/*
 * Serializable authoring definition for a task that pairs a target character with a StaticFloat
 * amount, both held by SerializeReference so subclasses keep their concrete types; CreateBlittable
 * takes an EDBTaskModifyPatientHappiness by ref with the graph.
 */
namespace JALTETOR
{
[global::System.Serializable]
public class TaskModifyPatientHappiness : global::BELLENO.Core.GOOSE.TaskDefinition<global::JALTETOR.EDBTaskModifyPatientHappiness>
{
    [global::UnityEngine.SerializeReference]
    public global::BELLENO.Core.GOOSE.DynamicEntity_Character Target;
    [global::UnityEngine.SerializeReference]
    public global::BELLENO.Core.GOOSE.StaticFloat Value;
    public override void CreateBlittable(ref global::JALTETOR.EDBTaskModifyPatientHappiness element, global::BELLENO.Core.GOOSE.GraphDefinition graph) { }
    protected override void ValidateDataInternal(global::BELLENO.Core.GOOSE.GraphDefinition context, global::BELLENO.Core.GOOSE.StateDefinition state, bool withRuntimeLog) { }
}
}
