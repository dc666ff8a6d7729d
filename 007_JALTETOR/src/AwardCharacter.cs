/*
 * Awards whose subclasses also give a character name and job title through out parameters, in
 * addition to Award's completion check.
 */
using System;
using BELLENO.Core.Localisation;
using BELLENO.Core.Serialisation;
using UnityEngine;
using UnityEngine.AddressableAssets;
using Object = UnityEngine.Object;

namespace JALTETOR
{
    public abstract class AwardCharacter : Award
    {
        public abstract void GetCharacterName(out string characterName, out string jobTitle);
    }
}
