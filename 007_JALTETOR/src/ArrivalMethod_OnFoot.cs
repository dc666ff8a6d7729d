/*
 * Concrete on-foot ArrivalMethod, filling in the members the base leaves abstract: the Update
 * step, the OnSpawn hook and the IsActive, IsAvailable and HasCapacity checks.
 */
using UnityEngine;

namespace JALTETOR
{
    public class ArrivalMethod_OnFoot : ArrivalMethod
    {
        public override void Update()
        {
            
        }
        
        protected override void OnSpawn(bool ignoreCharacterReady = false)
        {
            
        }
        
        public override bool IsActive()
        {
            return false;
        }

        public override bool IsAvailable()
        {
            return false;
        }

        public override bool HasCapacity()
        {
            return false;
        }
    }
}
