using System;

namespace JALTETOR
{
    /// <summary>
    /// Hides a task definition member from the behaviour graph view.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Property | AttributeTargets.Class)]
    public sealed class HideInGraphViewAttribute : Attribute
    {
    }
}
