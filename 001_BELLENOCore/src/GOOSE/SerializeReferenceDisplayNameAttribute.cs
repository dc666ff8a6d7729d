using System;

namespace BELLENO.Core.GOOSE
{
    /// <summary>
    /// The path under which a task definition is listed when picking a serialized reference.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class SerializeReferenceDisplayNameAttribute : Attribute
    {
        public readonly string DisplayName;

        public SerializeReferenceDisplayNameAttribute(string displayName)
        {
            DisplayName = displayName;
        }
    }
}
