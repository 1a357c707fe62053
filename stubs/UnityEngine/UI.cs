// Unity engine stand-in (UnityEngine.UI): one UI button whose event triggers send its own messages to a target.
namespace UnityEngine.UI
{
	/// <summary>On press, drag (when the pointer moves) and release it sends its message, with its value, to target.</summary>
	public class Button : MonoBehaviour
	{
		public GameObject target;
		public string down, drag, up;
		public int value;
		Vector3 last;

		void OnMouseDown()
		{
			last = Input.mousePosition;
			target.SendMessage(down, value);
		}

		void OnMouseDrag()
		{
			if (Input.mousePosition.x == last.x && Input.mousePosition.y == last.y) return;
			last = Input.mousePosition;
			target.SendMessage(drag, value);
		}

		void OnMouseUp() => target.SendMessage(up, value);
	}
}
