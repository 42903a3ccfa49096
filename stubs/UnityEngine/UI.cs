// Stand-in for the Unity engine's UI controls (not the engine): they keep their values and draw nothing.
namespace UnityEngine.UI
{
    public class Text : Behaviour { public string text; }
    public class Toggle : Behaviour { public bool isOn; }
    public class Slider : Behaviour { public float value; }
    public class InputField : Behaviour { public string text; }
    public class Button : Behaviour { }
    public class Image : Behaviour { public Color color; }
}
