using System;

namespace JALTETOR
{
    /// <summary>
    /// Editor menu path under which a task definition can be created; only carried.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class CreateScriptableObjectMenuAttribute : Attribute
    {
        public CreateScriptableObjectMenuAttribute(string menuPath)
        {
        }
    }
}
