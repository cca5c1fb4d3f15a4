// Stand-in for the Unity engine: the immediate-mode GUI, GUI textures and the UI text and image.
// Nothing is rendered: each call is recorded in Engine.Drawn for the host to read.
namespace UnityEngine
{
    public static class GUI
    {
        /// <summary>True only in a click pass, for the first button whose rect holds the click.</summary>
        public static bool Button(Rect position, string text, GUIStyle style)
        {
            Engine.Record("Button", position, text, style, null);
            if (Engine.click.HasValue && !Engine.clickTaken && position.Contains(Engine.click.Value))
            {
                Engine.clickTaken = true;
                return true;
            }
            return false;
        }

        public static bool Button(Rect position, string text) => Button(position, text, null);

        public static void Label(Rect position, string text, GUIStyle style) => Engine.Record("Label", position, text, style, null);

        public static void Label(Rect position, string text) => Label(position, text, null);

        public static void DrawTexture(Rect position, Texture image) => Engine.Record("Texture", position, null, null, image);
    }

    public class GUISkin : Object
    {
        public GUIStyle[] customStyles;
    }

    public class GUIStyle
    {
        public int fontSize;
        public Font font;
        public GUIStyleState normal = new GUIStyleState();
    }

    public class GUIStyleState
    {
        public Color textColor;
    }

    public class Font : Object
    {
    }

    public class Texture : Object
    {
    }

    public class GUITexture : Behaviour
    {
        public Rect pixelInset;

        /// <summary>The screen rect is the transform's x, y as a fraction of the screen, plus pixelInset.</summary>
        public bool HitTest(Vector3 screenPosition)
        {
            Vector3 p = transform.position;
            Rect r = new Rect(p.x * Screen.width + pixelInset.x, p.y * Screen.height + pixelInset.y, pixelInset.width, pixelInset.height);
            return r.Contains(screenPosition);
        }
    }
}

namespace UnityEngine.EventSystems
{
    public class UIBehaviour : MonoBehaviour
    {
    }
}

namespace UnityEngine.UI
{
    public class Text : EventSystems.UIBehaviour
    {
        public string text;
    }

    public class Image : EventSystems.UIBehaviour
    {
        public float fillAmount = 1;
    }
}
