/*
 * Base for serialisable appraisals that score a character in a room as a float and have an icon
 * and a text summary.
 */
#nullable enable

using System;
using UnityEngine;

namespace JALTETOR
{
    [Serializable]
    public abstract class InspectionAppraisal
    {
        public Sprite Icon;

        public abstract float Appraise(CharacterInstance character, RoomInstance room);
        public abstract string GetSummary();
    }
}
