using System;
using System.Collections.Generic;
using UnityEngine;

namespace BELLENO.Core.GOOSE
{
    /// <summary>
    /// A group of the variable tree, holding its child elements.
    /// </summary>
    [Serializable]
    public abstract class GraphEntityGroup : IGraphEntity
    {
        [SerializeReference]
        public List<IGraphEntity> Childs = new List<IGraphEntity>();

        [NonSerialized]
        public GraphEntityGroup Parent;

        /// <summary>
        /// The top group of the tree this group is in.
        /// </summary>
        public GraphEntityTreeNode<T> Root<T>() where T : class, IGraphEntity
        {
            var group = this;
            while (group.Parent != null)
                group = group.Parent;
            return new GraphEntityTreeNode<T>(group as T);
        }
    }
}
