// Stand-in for TextMeshPro (TMPro): the UI text component. It only draws, so it is a UI Text
// that keeps its text and colour for the display.
namespace TMPro
{
    public class TextMeshProUGUI : UnityEngine.UI.Text
    {
    }
}
