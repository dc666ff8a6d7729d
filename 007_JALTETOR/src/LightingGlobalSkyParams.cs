using System.Runtime.InteropServices;

namespace JALTETOR
{
    /// <summary>
    /// The sky material's cloud and parallax values, as the lighting shader reads them.
    /// The field order is the shader's layout.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct LightingGlobalSkyParams
    {
        public float cloudMaskStrength;
        public float cloudMaskNoiseStrength;
        public float parallaxStrength;
        public float cloudNoiseScale;
    }
}
