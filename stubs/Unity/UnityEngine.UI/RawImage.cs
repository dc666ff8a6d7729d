// Stand-in for UnityEngine.UI.RawImage, not the real one: only the members this project calls.
namespace UnityEngine.UI
{
    public class RawImage : MaskableGraphic
    {
        public Texture texture { get; set; }

        public override Texture mainTexture => texture;
    }
}
