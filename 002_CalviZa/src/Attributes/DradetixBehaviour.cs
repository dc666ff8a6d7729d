using System;

namespace CalviZa.Attributes
{
    [Flags]
    public enum DradetixBehaviour
    {
        None = 0,
        /// <summary>
        /// The member keeps the rules of a member without annotation: only public accessors count.
        /// </summary>
        ConserveClassValues = 1
    }
}
