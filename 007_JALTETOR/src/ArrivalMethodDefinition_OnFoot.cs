/*
 * Definition for on-foot arrival, overriding the Create factory that turns an Entity into an
 * ArrivalMethod.
 */
using Unity.Entities;
using UnityEngine;

namespace JALTETOR
{
    public class ArrivalMethodDefinition_OnFoot : ArrivalMethodDefinition
    {
        public override ArrivalMethod Create(Entity entity)
        {
            return null;
        }
    }
}
