namespace JALTETOR
{
    /// <summary>
    /// Keeps its object turned to face the camera.
    /// </summary>
    public class FaceCameraComponent : UnityEngine.MonoBehaviour
    {
    }
}
