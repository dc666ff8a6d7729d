using MessagePack;

namespace BELLENO.Core.GOOSE
{
    public class TaskRestoreParameters
    {
        /// <summary>
        /// TaskRestoreParameters is a class, so passing one instance to several tasks shares this
        /// Entities field.
        /// </summary>
        public ManagedEntityDictionary Entities;
    }
}
