// Stand-in for UnityEngine.UI's controls: Selectable, Button, Toggle, Slider and InputField keep their state; their handlers are wired by the host, not here.
namespace UnityEngine.UI
{
	public class Selectable : MonoBehaviour
	{
		public bool interactable { get; set; } = true;
	}

	public class Button : Selectable
	{
	}

	public class Toggle : Selectable
	{
		public bool isOn { get; set; }
	}

	public class Slider : Selectable
	{
		float valueField;

		public float minValue { get; set; }

		public float maxValue { get; set; } = 1f;

		public float value
		{
			get { return valueField; }
			set { valueField = value < minValue ? minValue : value > maxValue ? maxValue : value; }
		}
	}

	public class InputField : Selectable
	{
		public string text { get; set; } = string.Empty;
	}
}
