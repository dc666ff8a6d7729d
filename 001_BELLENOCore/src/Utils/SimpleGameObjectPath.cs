using System.Text;
using UnityEngine;

namespace BELLENO.Core.Utils
{
    public static class SimpleGameObjectPath
    {
        /// <summary>
        /// The names of the transform and its parents from the root down, joined by '/'.
        /// </summary>
        public static string GetPath(Transform transform)
        {
            var path = new StringBuilder();
            for (Transform current = transform; current != null; current = current.parent)
                path.Insert(0, path.Length == 0 ? current.name : current.name + "/");
            return path.ToString();
        }
    }
}
