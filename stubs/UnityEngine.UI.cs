// Stand-in for Unity's UI (UnityEngine.UI) and the UIPolygon widget of Unity UI Extensions
// (UnityEngine.UI.Extensions). Nothing is drawn: the components keep what the scripts set.
namespace UnityEngine.UI
{
    public class Graphic : Behaviour
    {
        public Color color { get; set; } = Color.white;
        public RectTransform rectTransform { get { return (RectTransform)transform; } }
    }

    public class Text : Graphic
    {
        /// <summary>A new Text component reads "New Text", as in Unity.</summary>
        public string text { get; set; } = "New Text";
    }

    public class Image : Graphic
    {
        public Sprite sprite { get; set; }
    }
}

namespace UnityEngine.UI.Extensions
{
    /// <summary>A polygon chart: keeps the shape it is given; Redraw draws nothing (no renderer).</summary>
    public class UIPolygon : Graphic
    {
        public float[] VerticesDistances = new float[6];

        public void DrawPolygon(int sides, float[] distances, float rotation)
        {
            VerticesDistances = distances;
        }

        public void Redraw() { }
    }
}
