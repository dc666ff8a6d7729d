/*
 * Serializable value struct describing a character filter: a character-type filter, a floor-area
 * entity, a CompareBlackboard flag beside a blackboard value, and an int hash.
 */
using System;
using Unity.Entities;
using Unity.Mathematics;
using UnityEngine;
using BELLENO.Core.GOOSE;

namespace JALTETOR
{
    [System.Serializable]
    public struct CharacterFilterBlittable
    {
        public ECharacterType TypeFilter;
        public EntityBlittable FloorAreaEntity;
        public bool CompareBlackboard;
        public SCompareBlackboard BlackboardValue;
        public int CompareHash;

        public bool IsMatch(Node arg0) => default;
    }
}
