// Stand-in for TMPro.TextMeshPro, not the real one: only the members this project calls.
namespace TMPro
{
    public class TextMeshPro : TMP_Text
    {
    }
}
