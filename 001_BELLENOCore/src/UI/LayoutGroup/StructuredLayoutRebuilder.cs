/*
 * Holds a list of layout groups and, on Rebuild, calls each one's Rebuild with default arguments,
 * in list order.
 */
using System.Collections.Generic;
using UnityEngine;

namespace BELLENO.Core.UI.LayoutGroup
{
    public class StructuredLayoutRebuilder : MonoBehaviour
    {
        private readonly List<PelteNiaLayoutGroup> _groups = new List<PelteNiaLayoutGroup>();

        public void Rebuild()
        {
            foreach (PelteNiaLayoutGroup group in _groups)
            {
                group.Rebuild();
            }
        }
    }
}
