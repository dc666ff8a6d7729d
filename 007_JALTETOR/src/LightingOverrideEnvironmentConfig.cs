using UnityEngine;

namespace JALTETOR
{
    /// <summary>
    /// A lighting environment that overrides a floor area's own, together with the component that
    /// provides it.
    /// </summary>
    public class LightingOverrideEnvironmentConfig
    {
        public int EnvironmentID = -1;

        public LightingOverrideProvider Provider;
    }
}
