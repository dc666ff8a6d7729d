using System;

namespace JALTETOR
{
    /// <summary> The path under which a [SerializeReference] type is listed in the editor. </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class SerializeReferenceDisplayNameAttribute : Attribute
    {
        public string DisplayName { get; }

        public SerializeReferenceDisplayNameAttribute(string displayName)
        {
            DisplayName = displayName;
        }
    }
}
