// Stand-in for the TextMesh Pro package (TMPro.TextMeshProUGUI): the text is kept; nothing is drawn.
namespace TMPro
{
    public class TextMeshProUGUI : UnityEngine.UI.Graphic
    {
        public string text { get; set; } = "";
    }
}
