using System;
using BELLENO.Core.GOOSE;

namespace JALTETOR
{
    /// <summary>
    /// A research project a graph task refers to: its event name, and the project's data (a
    /// ProgressionResearchProjectCommon once validated).
    /// </summary>
    [Serializable]
    public class ResearchProjectReference : StaticString
    {
        [UnityEngine.SerializeReference]
        public object Data;
    }
}
