// A stand-in for Unity UI: a text's string and a button's interactable flag, drawn by nothing.
namespace UnityEngine.UI
{
    public class Text : MonoBehaviour
    {
        public string text = "";
    }

    public class Button : MonoBehaviour
    {
        public bool interactable = true;
    }
}
