// Stand-in for UnityEngine.Rendering.Universal.CameraExtensions, not the real one: only the members this project calls.
namespace UnityEngine.Rendering.Universal
{
    public static class CameraExtensions
    {
        /// <summary>The camera's UniversalAdditionalCameraData, added first when it has none.</summary>
        public static UniversalAdditionalCameraData GetUniversalAdditionalCameraData(this Camera camera)
        {
            GameObject gameObject = camera.gameObject;
            if (!gameObject.TryGetComponent(out UniversalAdditionalCameraData cameraData))
                cameraData = gameObject.AddComponent<UniversalAdditionalCameraData>();
            return cameraData;
        }
    }
}
