// Stand-in for TMPro.TextMeshProUGUI, not the real one: only the members this project calls.
namespace TMPro
{
    public class TextMeshProUGUI : TMP_Text
    {
    }
}
