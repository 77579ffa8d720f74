// Stands in for Unity's UI: images and texts with a colour on a RectTransform, and buttons.
namespace UnityEngine.UI
{
    public class Graphic : Behaviour
    {
        public Color color { get; set; }

        public RectTransform rectTransform
        {
            get { return transform as RectTransform; }
        }
    }

    public class Image : Graphic
    {
        public Sprite sprite { get; set; }
    }

    public class Text : Graphic
    {
        public string text { get; set; }
    }

    public class Button : Behaviour
    {
    }
}
