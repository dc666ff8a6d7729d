using System.Collections.Generic;
using UnityEngine.ResourceManagement.AsyncOperations;

namespace BELLENO.Core.Addressables;

/// <summary>
/// A batch of assets being preloaded together; done when every one of its loads is done.
/// </summary>
public class PreloadBatchHandle
{
    public readonly List<AsyncOperationHandle> Operations = new List<AsyncOperationHandle>();

    public bool IsDone
    {
        get
        {
            foreach (var operation in Operations)
                if (!operation.IsDone)
                    return false;
            return true;
        }
    }
}
