/*
 * Provides a Filter extension on CharacterFilterBlittable that takes the candidate list by
 * reference and leaves it unchanged.
 */
using Unity.Entities;
using BELLENO.Core;
using BELLENO.Core.GOOSE;
using BELLENO.Core.Utils;
using UnityEngine.Scripting;

namespace JALTETOR
{
    public static class CharacterFilterExtensions
    {
        public static void Filter(this CharacterFilterBlittable filter, ref BELLENOList<Node> candidates, Entity sourceGraphEntity)
        {
        }
    }
}
