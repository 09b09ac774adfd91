// Part of the plain stand-in for the Unity engine: a UI label's text.
namespace UnityEngine.UI;

public class Text : Component
{
    public string text;
}
