using System.Collections;

namespace BELLENO.Core.Analytics
{
    /// <summary>
    /// Represents an object that contains a dictionary.
    /// </summary>
    public interface IDictionaryContainer
    {
        /// <summary>
        /// The IDictionary version of the object's dictionary.
        /// </summary>
        IDictionary AsIDictionary();
    }
}
