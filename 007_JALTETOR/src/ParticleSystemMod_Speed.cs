/*
 * Particle system modifier holding a distance-based multiplier curve; its LateUpdate hook does
 * nothing with the owner.
 */
using System;
using BELLENO.Core.Animation;
using UnityEngine;

namespace JALTETOR
{
    [Serializable]
    public partial class ParticleSystemMod_Speed : IParticleSystemMod
    {
        public SimpleCurveEvaluator MultiplierOverDistance;

        public void LateUpdate(ParticleSystemModCollection owner)
        {
        }
    }
}
