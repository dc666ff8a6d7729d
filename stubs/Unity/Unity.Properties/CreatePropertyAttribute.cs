// Stand-in for Unity.Properties' CreatePropertyAttribute, not the real one: only the members this project calls.
using System;

namespace Unity.Properties
{
    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Property)]
    public class CreatePropertyAttribute : Attribute
    {
    }
}
