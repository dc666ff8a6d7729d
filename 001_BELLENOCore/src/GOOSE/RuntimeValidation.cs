namespace BELLENO.Core.GOOSE
{
    /// <summary>
    /// One problem found while validating a graph: where it is and what is wrong.
    /// </summary>
    public class RuntimeValidation
    {
        public GraphDefinition Context;

        public StateDefinition State;

        public object Owner;

        public string Message;

        public static RuntimeValidation Create(GraphDefinition context, StateDefinition state, object owner, string message)
        {
            return new RuntimeValidation { Context = context, State = state, Owner = owner, Message = message };
        }
    }
}
