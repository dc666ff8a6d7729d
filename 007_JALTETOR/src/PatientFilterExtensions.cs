/*
 * Provides a Filter extension on PatientFilterBlittable that takes the candidate list by reference
 * and leaves it unchanged.
 */
using Unity.Entities;
using BELLENO.Core;
using BELLENO.Core.GOOSE;
using BELLENO.Core.Utils;
using UnityEngine.Scripting;

namespace JALTETOR
{
    public static class PatientFilterExtensions
    {
        public static void Filter(this PatientFilterBlittable filter, ref BELLENOList<Node> candidates, Entity sourceGraphEntity)
        {
        }
    }
}
