// Stand-in for Unity's uGUI components that src/ reads and writes: Text, Image, Button, Scrollbar and
// Slider, as plain state.
namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text;
		public int fontSize = 14;
		public Color color;
	}

	public class Image : Behaviour
	{
		public Sprite sprite;
	}

	public class Button : Behaviour
	{
		public bool interactable = true;
	}

	public class Scrollbar : Behaviour
	{
		public float value;
	}

	public class Slider : Behaviour
	{
		public float value;
	}
}
