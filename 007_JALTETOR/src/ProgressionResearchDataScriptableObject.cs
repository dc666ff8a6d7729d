using System.Collections.Generic;
using UnityEngine;

namespace JALTETOR
{
    /// <summary>
    /// The progression's research projects, one per line of the research data.
    /// </summary>
    public class ProgressionResearchDataScriptableObject : ScriptableObject
    {
        private static ProgressionResearchDataScriptableObject _instance;

        public static ProgressionResearchDataScriptableObject Instance => _instance ??= CreateInstance<ProgressionResearchDataScriptableObject>();

        public List<ProgressionResearchProjectCommon> Projects = new List<ProgressionResearchProjectCommon>();

        /// <summary>
        /// A copy of the project the line names (by its type); false when there is none.
        /// </summary>
        public bool TryMapResearchProjectLine(ProgressionResearchProjectCommon_Line line, out ProgressionResearchProjectCommon mapped)
        {
            mapped = null;
            if (line == null)
                return false;
            ProgressionResearchProjectCommon project = Projects.Find(p => p != null && p.ResearchProjectType == line.ResearchProjectType);
            if (project == null)
                return false;
            mapped = project.MutatedIndependentClone();
            return true;
        }
    }
}
