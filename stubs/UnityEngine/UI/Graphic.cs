// Stand-in for UnityEngine.UI's drawn parts: Graphic, Text (a changed text is printed), Image and RawImage keep what is set on them.
namespace UnityEngine.UI
{
	public class Graphic : MonoBehaviour
	{
		Color colorValue = Color.white;

		public virtual Color color
		{
			get { return colorValue; }
			set { colorValue = value; }
		}

		// The Canvas that draws this: the nearest one above it.
		public Canvas canvas { get { return GetComponentInParent<Canvas>(); } }
	}

	public class Text : Graphic
	{
		string textValue = string.Empty;

		public virtual string text
		{
			get { return textValue; }
			set
			{
				string v = value ?? string.Empty;
				if (v == textValue)
					return;
				textValue = v;
				Debug.WriteScreen("[Text " + name + "] " + v);
			}
		}
	}

	public class Image : Graphic
	{
		public Sprite sprite { get; set; }
	}

	public class RawImage : Graphic
	{
		public Texture texture { get; set; }
	}
}
