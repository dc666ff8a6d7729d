/*
 * Serialisable pairing of a room type ID with its translated name.
 */
using System;
using BELLENO.Core.Localisation;

namespace JALTETOR
{
    [Serializable]
    public struct ModSpecRoomType
    {
        public int ID;
        public string TranslatedName;
    }
}
