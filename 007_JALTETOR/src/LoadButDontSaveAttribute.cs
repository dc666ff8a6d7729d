using System;

namespace JALTETOR
{
    /// <summary>
    /// Marks a save data member that is read from older saves but no longer written; the
    /// serialiser's config lists it among its load-but-don't-save attributes.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Property)]
    public sealed class LoadButDontSaveAttribute : Attribute
    {
    }
}
