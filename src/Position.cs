using UnityEngine;

/// <summary>
/// Fixed places in the room.
/// </summary>
class Position {
	// Home places of the nine cards on the menu panel (Menu_BG at y -2.7), three rows of three to
	// the right of the two menu buttons, in front of the panel.
	public static Vector3[] Schedule_Card = {
		new Vector3(-0.70f, -1.65f, 6.0f), new Vector3(0.35f, -1.65f, 6.0f), new Vector3(1.40f, -1.65f, 6.0f),
		new Vector3(-0.70f, -2.70f, 6.0f), new Vector3(0.35f, -2.70f, 6.0f), new Vector3(1.40f, -2.70f, 6.0f),
		new Vector3(-0.70f, -3.75f, 6.0f), new Vector3(0.35f, -3.75f, 6.0f), new Vector3(1.40f, -3.75f, 6.0f)
	};
}
