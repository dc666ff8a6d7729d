/*
 * Holds saved research project progress as a list of records, each pairing accumulated points and
 * greenlit and complete flags with a definition ID.
 */
using System.Collections.Generic;
using UnityEngine.Assertions;

namespace JALTETOR.Save
{
    public struct ResearchProjectsSaveData
    {
        public struct ProjectData
        {
            public float Points;
            public bool Greenlit;
            public bool Complete;

            // Must be last
            public int DefinitionID;
        }

        public List<ProjectData> Projects;
    }
}
