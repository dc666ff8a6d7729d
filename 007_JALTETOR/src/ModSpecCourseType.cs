/*
 * Serialisable pairing of a course type ID with its translated name.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using BELLENO.Core.Localisation;

namespace JALTETOR
{
    [Serializable]
    public struct ModSpecCourseType
    {
        public int ID;
        public string TranslatedName;
    }
}
