namespace JALTETOR
{
    /// <summary>
    /// The data asset of an interaction that characters perform.
    /// </summary>
    public class InteractionDefinition : BELLENO.Core.Serialisation.ScriptableObjectWithID
    {
    }
}
