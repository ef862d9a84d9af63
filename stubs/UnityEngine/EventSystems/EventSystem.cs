// Stand-in for UnityEngine.EventSystems: the input event system (no pointer input here).
namespace UnityEngine.EventSystems
{
	public class EventSystem : MonoBehaviour
	{
	}
}
