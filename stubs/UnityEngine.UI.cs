// Stand-in for Unity's UI (UnityEngine.UI): its parts keep what they are set to; nothing is drawn.
namespace UnityEngine.UI
{
	public class Graphic : Behaviour { public Color color = Color.white; }
	public class Image : Graphic { }
	public class Text : Graphic { public string text = ""; }
	public class Button : Behaviour { }
}
