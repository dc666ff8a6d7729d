using UnityEngine;
using UnityEngine.Rendering;
using UnityEngine.ResourceManagement.AsyncOperations;

namespace JALTETOR
{
    /// <summary>
    /// What an override reflection probe brings with it: its lighting environment, its
    /// post-processing volume and the load of its skybox material.
    /// </summary>
    public class OverrideReflectionProbeConfig
    {
        public LightingEnvironmentConfig LightingEnvironmentConfig;

        public Volume LightingVolume;

        public AsyncOperationHandle<Material> SkyboxMaterialAsyncOperationHandle;
    }
}
