// Stand-in for UnityEngine.UI's drawn parts: Graphic, Text (a changed text is printed), Image keeps what is set on it, RawImage too and prints a changed picture.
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
		Texture textureValue;

		// A changed picture is printed by its name.
		public Texture texture
		{
			get { return textureValue; }
			set
			{
				if (value == textureValue)
					return;
				textureValue = value;
				Debug.WriteScreen("[RawImage " + name + "] " + (value ? value.name : string.Empty));
			}
		}
	}
}
