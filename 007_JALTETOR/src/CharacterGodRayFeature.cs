using UnityEngine.Rendering.Universal;

namespace JALTETOR
{
    /// <summary>
    /// The renderer feature that draws god rays around characters.
    /// </summary>
    public class CharacterGodRayFeature : ScriptableRendererFeature
    {
    }
}
