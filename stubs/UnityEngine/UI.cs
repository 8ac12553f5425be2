// Stand-in for Unity's UI components (UnityEngine.UI.Text and Slider): they only hold what they
// would draw.
namespace UnityEngine.UI
{
    public class Text : MonoBehaviour
    {
        public string text = string.Empty;
    }

    public class Slider : MonoBehaviour
    {
        public float value;
    }
}
