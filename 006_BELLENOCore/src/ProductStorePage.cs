using System.Collections;
using UnityEngine;

namespace BELLENO.Core
{
    /// <summary>
    /// Opens an add-on's page in the platform's store and waits until the player leaves it: nothing
    /// opens and the wait ends at once.
    /// </summary>
    public class ProductStorePage : MonoBehaviour
    {
        public IEnumerator ShowAndWaitForCompletion()
        {
            yield break;
        }
    }
}
