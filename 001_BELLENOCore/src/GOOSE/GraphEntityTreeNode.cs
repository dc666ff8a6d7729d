using System;
using System.Collections.Generic;

namespace BELLENO.Core.GOOSE
{
    /// <summary>
    /// A position in the variable tree: the element there.
    /// </summary>
    public class GraphEntityTreeNode<T> where T : class, IGraphEntity
    {
        public readonly T Element;

        public GraphEntityTreeNode(T element)
        {
            Element = element;
        }

        /// <summary>
        /// Visits every child of this element, with the path of child indices leading to it and
        /// its index in its group, and walks into the groups that filter answers GoInside for.
        /// </summary>
        public void TraverseRecursive<U>(Func<U, TraverseAction> filter, Action<List<int>, GraphEntityTreeNode<U>, int> visit) where U : class, IGraphEntity
        {
            Traverse(Element as GraphEntityGroup, new List<int>(), filter, visit);
        }

        private static void Traverse<U>(GraphEntityGroup group, List<int> path, Func<U, TraverseAction> filter, Action<List<int>, GraphEntityTreeNode<U>, int> visit) where U : class, IGraphEntity
        {
            if (group == null)
                return;
            for (var i = 0; i < group.Childs.Count; i++)
            {
                var child = group.Childs[i] as U;
                visit(path, new GraphEntityTreeNode<U>(child), i);
                if (child is GraphEntityGroup childGroup && filter(child) == TraverseAction.GoInside)
                {
                    path.Add(i);
                    Traverse(childGroup, path, filter, visit);
                    path.RemoveAt(path.Count - 1);
                }
            }
        }
    }
}
