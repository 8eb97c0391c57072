// Stand-in for Unity's UI components (UnityEngine.UI): only the state the scripts set and read; nothing is drawn.
namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text = "";
	}

	public class InputField : Behaviour
	{
		public string text = "";
		public bool isFocused;

		public void ActivateInputField()
		{
			isFocused = true;
		}
	}

	public class Button : Behaviour
	{
	}

	public class Image : Behaviour
	{
		public Sprite overrideSprite;
	}
}
