// Stand-in for the Unity engine's UI: the text and button members the scripts call.
namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text = "";
        public Color color = new Color(1, 1, 1);
    }

    public class Button : Behaviour
    {
        public bool interactable = true;
    }
}
