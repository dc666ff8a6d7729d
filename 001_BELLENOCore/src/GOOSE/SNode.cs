using System;

namespace BELLENO.Core.GOOSE
{
    /// <summary>
    /// Node settings of a task (the node a task acts on). Holds the exception type that a node
    /// setting's validation raises.
    /// </summary>
    public static class SNode
    {
        /// <summary>
        /// Raised when a node setting of a task fails validation.
        /// </summary>
        public class ValidationException : Exception
        {
            public ValidationException() { }
            public ValidationException(string message) : base(message) { }
        }
    }
}
