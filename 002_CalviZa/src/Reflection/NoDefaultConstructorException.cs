using System;

namespace CalviZa.Reflection
{
    /// <summary>
    /// Carries only a message; no inner exception is kept.
    /// </summary>
    public class NoDefaultConstructorException : Exception
    {
        public NoDefaultConstructorException(string message) : base(message)
        {
        }
    }
}
