/*
 * Plain stand-in for the Unity engine's UnityEngine.UI: components that only hold what is shown.
 */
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

    public class Slider : MonoBehaviour
    {
        public float value;
    }

    public class InputField : MonoBehaviour
    {
        public string text = "";
    }
}
