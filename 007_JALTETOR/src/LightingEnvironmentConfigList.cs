using System;
using System.Collections.Generic;

namespace JALTETOR
{
    /// <summary>
    /// The default lighting environment and the others a lighting config holds.
    /// </summary>
    [Serializable]
    public class LightingEnvironmentConfigList
    {
        public LightingEnvironmentConfig DefaultEnvironment;
        public List<LightingEnvironmentConfig> Environments = new List<LightingEnvironmentConfig>();
    }
}
