/*
 * Serialisable pairing of a name with a list of particle systems.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace JALTETOR
{
    [Serializable]
    public class NamedListOfParticleSystems
    {
        public string Name;
        public List<ParticleSystem> ParticleSystems;
    }
}
