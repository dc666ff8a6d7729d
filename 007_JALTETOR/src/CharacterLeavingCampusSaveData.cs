/*
 * Value struct recording whether a character left campus, the reason for it and an int chapter.
 */
using Unity.Collections;
using MessagePack;
using CalviZa;
using BELLENO.Core.Serialisation;
using UnityEngine;
using JALTETOR;

namespace JALTETOR
{
    public struct CharacterLeavingCampusSaveData
    {
        public ECLeavingCampus.EReason Reason;
        public bool didLeaveCampus;
        public int leftChapter;
    }
}
