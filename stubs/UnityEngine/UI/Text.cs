// Stand-in for the Unity UI's Text: only the string it shows.
namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text;
    }
}
