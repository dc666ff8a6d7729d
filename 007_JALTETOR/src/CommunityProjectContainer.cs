/*
 * Serializable wrapper holding a list of community projects.
 */
using System;
using System.Collections.Generic;

namespace JALTETOR
{
    [Serializable]
    public class CommunityProjectContainer
    {
        public List<CommunityProject> Projects;
    }
}
