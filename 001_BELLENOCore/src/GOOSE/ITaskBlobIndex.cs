using System.Collections.Generic;
using Unity.Entities;

namespace BELLENO.Core.GOOSE
{
    //We can use TaskDefinition on the system side, whereas we need TaskComponent with a corresponding TaskSystem as the ECS task.
    public interface ITaskBlobIndex<B> where B : struct
    {
        /// <summary>
        /// Maps an int key to a shared blob asset of type B.
        /// </summary>
        public Dictionary<int, BlobAssetReference<B>> SharedBlobs { get; set; }
    }
}
