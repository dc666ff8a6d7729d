using System;

namespace CalviZa.Formatters.RuntimeTyped
{
    /// <summary>
    /// On a type: a nil read for it is skipped over.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct)]
    public sealed class NotNullAttribute : Attribute
    {
    }
}
