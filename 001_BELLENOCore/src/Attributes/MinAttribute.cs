using System;

namespace BELLENO.Attributes
{
    /// <summary>
    /// Marks a number field with the smallest value it may take in the inspector.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public sealed class MinAttribute : Attribute
    {
        public readonly float Min;

        public MinAttribute(float min)
        {
            Min = min;
        }
    }
}
