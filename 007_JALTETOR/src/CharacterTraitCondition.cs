/*
 * Interface for a condition tested against a character, returning true when it holds.
 */
using MessagePack.Formatters;
using BELLENO.Core;
using BELLENO.Core.GOOSE;
using BELLENO.Core.Serialisation;
using UnityEngine;

namespace JALTETOR
{
    public interface CharacterTraitCondition
    {
        public bool IsValid(CharacterInstance character);
    }
}
