/*
 * Kinds of stat a comparison can target: attribute, qualification or club level.
 */
using System;

namespace JALTETOR
{
    public enum ComparableStatType
    {
        Attribute,
        Qualification,
        ClubLevel,
    }
}
