// Stand-in for Unity.Properties' DontCreatePropertyAttribute, not the real one: only the members this project calls.
using System;

namespace Unity.Properties
{
    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Property)]
    public class DontCreatePropertyAttribute : Attribute
    {
    }
}
