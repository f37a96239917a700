// Stand-in for Unity's UI (namespaces UnityEngine.UI and UnityEngine.EventSystems): each widget
// only holds the value that the scripts read and write; nothing is drawn. TMPro and
// UnityEngine.Networking are only named in the scripts' using lines, so they stand here empty.

namespace UnityEngine.UI
{
    public class Text : MonoBehaviour
    {
        public string text { get; set; } = "";
    }

    public class InputField : MonoBehaviour
    {
        public string text { get; set; } = "";
    }

    public class Dropdown : MonoBehaviour
    {
        public int value { get; set; }
    }

    public class Toggle : MonoBehaviour
    {
        public bool isOn { get; set; }
    }

    public class RawImage : MonoBehaviour
    {
        public Texture texture { get; set; }
    }

    public class Button : MonoBehaviour
    {
    }

    public class VerticalLayoutGroup : MonoBehaviour
    {
    }

    public struct ColorBlock
    {
    }
}

namespace UnityEngine.EventSystems
{
    public class EventSystem : MonoBehaviour
    {
        public int pixelDragThreshold { get; set; }
    }
}

namespace UnityEngine.Networking
{
}

namespace TMPro
{
}
