using System;

namespace CalviZa.Formatters.RuntimeTyped
{
    /// <summary>
    /// On a type: a stored value is always read as present, never as nil.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct)]
    public sealed class DeserialiseToNullableAttribute : Attribute
    {
    }
}
