// Stand-in for Unity's UI (namespaces UnityEngine.UI and UnityEngine.EventSystems): each widget
// only holds the value that the scripts read and write, and a Dropdown tells the listeners that
// a scene wires to it of a new value; nothing is drawn. TMPro and
// UnityEngine.Networking are only named in the scripts' using lines, so they stand here empty.
using UnityEngine.Events;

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

    /// <summary>
    /// A new value fires onValueChanged, as in Unity; SetValueWithoutNotify does not.
    /// </summary>
    public class Dropdown : MonoBehaviour
    {
        int valor;

        public UnityEvent<int> onValueChanged { get; } = new UnityEvent<int>();

        public int value
        {
            get { return valor; }
            set
            {
                if (valor == value) return;
                valor = value;
                onValueChanged.Invoke(valor);
            }
        }

        public void SetValueWithoutNotify(int input)
        {
            valor = input;
        }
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
