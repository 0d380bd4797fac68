// Stand-in for the engine's TextMesh and Font: a component that keeps its text and layout settings.
namespace UnityEngine
{
    public enum TextAnchor
    {
        UpperLeft = 0
    }

    public enum TextAlignment
    {
        Left = 0
    }

    public partial class Font : Object
    {
    }

    public partial class TextMesh : Component
    {
        public string text = "";
        public Font font;
        public int fontSize;
        public float characterSize = 1f;
        public float lineSpacing = 1f;
        public float offsetZ;
        public TextAnchor anchor = TextAnchor.UpperLeft;
        public TextAlignment alignment = TextAlignment.Left;
    }
}
