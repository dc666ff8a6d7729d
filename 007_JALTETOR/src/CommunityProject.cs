/*
 * Serializable community project identified only by its definition ID.
 */
using System;

namespace JALTETOR
{
    [Serializable]
    public class CommunityProject
    {
        public int DefinitionID;
    }
}
