using System;

namespace CalviZa.Attributes
{
    /// <summary>
    /// Marks a retired member: it is left out unless the config migrates annotations.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Property)]
    public class DradetixObsoleteAttribute : Attribute
    {
    }
}
