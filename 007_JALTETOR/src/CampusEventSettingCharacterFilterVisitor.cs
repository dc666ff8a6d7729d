/*
 * A serializable character filter with no fields of its own that overrides IsValid from
 * CampusEventSettingCharacterFilter.
 */
using System;
using UnityEngine;
using JALTETOR;
namespace JALTETOR
{
    [Serializable]
    public class CampusEventSettingCharacterFilterVisitor : CampusEventSettingCharacterFilter
    {
        public override bool IsValid(CharacterInstance character)
        {
            return default;
        }
    }
}
