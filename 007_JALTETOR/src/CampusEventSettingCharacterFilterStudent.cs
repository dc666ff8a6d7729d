/*
 * A serializable character filter that overrides IsValid and keeps an archetype number array,
 * which can be edited in the inspector.
 */
using System;
using UnityEngine;
using JALTETOR;
namespace JALTETOR
{
    [Serializable]
    public class CampusEventSettingCharacterFilterStudent : CampusEventSettingCharacterFilter
    {
        public override bool IsValid(CharacterInstance character)
        {
            return default;
        }
        [SerializeField]
        private int[] _archetypes;
    }
}
