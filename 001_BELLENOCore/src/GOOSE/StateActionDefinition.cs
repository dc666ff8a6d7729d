using System;
using System.Collections.Generic;
using Unity.Entities;

namespace BELLENO.Core.GOOSE
{
    /// <summary>
    /// The action a state runs: its component on the graph entity (none when BlobSize is 0) and
    /// the component types of its nodes.
    /// </summary>
    [Serializable]
    public class StateActionDefinition
    {
        public ComponentType ComponentType;
        public int BlobSize;
        public List<ComponentType> NodeComponentTypes = new List<ComponentType>();
    }
}
