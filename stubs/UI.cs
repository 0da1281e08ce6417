// Stand-in for the engine's UI and 2D packages: only what the scripts use. It draws nothing.
namespace UnityEngine.UI
{
    public class Text : MonoBehaviour
    {
        public string text;
    }

    public class Image : MonoBehaviour
    {
        public Sprite sprite;
    }
}

namespace UnityEngine.U2D
{
    // Nothing here is called; it lets star.cs name the namespace.
    public class SpriteAtlas : Object { }
}
