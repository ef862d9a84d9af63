// Stand-in for UnityEngine.Input, Touch, Camera and Physics2D: no screen here, so no touch, no pointer and no hit.
namespace UnityEngine
{
	public enum TouchPhase
	{
		Began = 0,
		Moved = 1,
		Stationary = 2,
		Ended = 3,
		Canceled = 4,
	}

	public struct Touch
	{
		public TouchPhase phase { get; set; }
	}

	public static class Input
	{
		public static int touchCount { get { return 0; } }

		public static Touch GetTouch(int index)
		{
			throw new System.ArgumentException("Index out of bounds.");
		}

		public static Vector3 mousePosition { get { return Vector3.zero; } }
	}

	public sealed class Camera : Behaviour
	{
		public static Camera main { get { return null; } }

		public Vector3 ScreenToWorldPoint(Vector3 position)
		{
			return position;
		}
	}

	public struct RaycastHit2D
	{
		public Collider2D collider { get; set; }
	}

	public static class Physics2D
	{
		public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction)
		{
			return new RaycastHit2D();
		}
	}
}
