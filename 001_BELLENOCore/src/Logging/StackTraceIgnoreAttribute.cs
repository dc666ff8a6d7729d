using System;

namespace BELLENO.Core.Logging
{
    /// <summary>
    /// Marks a logging method whose frame is left out of the stack traces of its messages.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Constructor | AttributeTargets.Class)]
    public sealed class StackTraceIgnoreAttribute : Attribute
    {
    }
}
