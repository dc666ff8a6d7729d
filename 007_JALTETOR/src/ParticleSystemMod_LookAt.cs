/*
 * Particle system modifier whose LateUpdate hook does nothing with its owning collection.
 */
using System;
using BELLENO.Core.Animation;
using BELLENO.Core.Utils;
using UnityEngine;

namespace JALTETOR
{
    [Serializable]
    public partial class ParticleSystemMod_LookAt : IParticleSystemMod
    {
        public void LateUpdate(ParticleSystemModCollection owner)
        {
        }
    }
}
