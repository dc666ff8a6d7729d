using System;

namespace BELLENO.Core.UI
{
    /// <summary>
    /// Describes how an element takes part in UI navigation.
    /// </summary>
    [Serializable]
    public struct UINavigationDescriptor
    {
        public UINavigationActions Actions;
    }
}
