namespace BELLENO.Core
{
    /// <summary> How a treatment went, judged with the simulation's result. </summary>
    public enum LogicalResultAndTreatment
    {
        CorrectTreatmentSimulationKilledCharacter,
    }
}
