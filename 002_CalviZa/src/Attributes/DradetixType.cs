using System;

namespace CalviZa.Attributes
{
    /// <summary>
    /// An annotation on a member: the name it is stored under and how it behaves.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Property)]
    public class DradetixType : Attribute
    {
        public string Name;
        public DradetixBehaviour Behaviour;
    }
}
