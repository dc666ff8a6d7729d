using System.Collections.Generic;
using BELLENO.Core.UI;
using UnityEngine;

namespace JALTETOR
{
    /// <summary>
    /// Orders the navigable elements under it for pad and key navigation: top to bottom, then left
    /// to right, by their positions on screen.
    /// </summary>
    public class NavigationAid : MonoBehaviour
    {
        private readonly List<UINavigationFocus> _elements = new List<UINavigationFocus>();

        public IReadOnlyList<UINavigationFocus> Elements => _elements;

        public void CalculateElementOrder()
        {
            _elements.Clear();
            _elements.AddRange(GetComponentsInChildren<UINavigationFocus>(false));
            _elements.Sort((a, b) =>
            {
                Vector3 pa = a.transform.position;
                Vector3 pb = b.transform.position;
                int byRow = pb.y.CompareTo(pa.y);
                return byRow != 0 ? byRow : pa.x.CompareTo(pb.x);
            });
        }
    }
}
