using UnityEngine;

/// <summary>
/// On a skip, brings the card dealt for a slot to its place in the menu once the timer runs out,
/// then removes itself.
/// </summary>
class Skip_AddCard : MonoBehaviour {
	int slot;
	float timer;

	public void Assign(int Slot, float Timer) {
		slot = Slot;
		timer = Timer;
	}

	void Update() {
		timer -= Time.deltaTime;
		if (timer > 0.0f) return;
		Vector3 pos = Position.Schedule_Card[slot];
		pos.z = -2.0f;
		Main.Schedule_Card[slot].transform.position = pos;
		Main.Schedule_Card[slot].transform.localScale = Vector3.one;
		Destroy(gameObject);
	}
}
