/*
 * Saved record of a pending animation: its definition ID and a random value.
 */
using BELLENO.Core.GOOSE;
using BELLENO.Core.Serialisation;

namespace JALTETOR
{
    public struct PendingAnimSaveData
    {
        public int DefinitionID;
        public float Random;
    }
}
