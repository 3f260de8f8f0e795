// Stand-in for the Unity engine's touch input and on-screen keyboard (not the engine): the host
// feeds the touches and answers the keyboard.
using System.Collections.Generic;

namespace UnityEngine {
	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch {
		public Vector2 position;
		public TouchPhase phase;
	}

	public static class Input {
		// What the host touches now, one entry a finger.
		public static readonly List<Touch> touches = new List<Touch>();
		public static int touchCount { get { return touches.Count; } }
		public static Touch GetTouch(int index) { return touches[index]; }
	}

	public class TouchScreenKeyboard {
		public enum Status { Visible, Done, Canceled, LostFocus }

		// The keyboard open now, which the host answers.
		public static TouchScreenKeyboard current;
		public string text;
		public Status status = Status.Visible;

		public static TouchScreenKeyboard Open(string text) {
			current = new TouchScreenKeyboard { text = text };
			return current;
		}
	}
}
