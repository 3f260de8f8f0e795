using UnityEngine;

/// <summary>
/// The coin shown where the player tapped during an action: it rises, fades and removes itself.
/// </summary>
class GetMoney : MonoBehaviour {
	SpriteRenderer coin;
	float timer = 0.0f;

	public void Assign(Vector3 pos) {
		coin = gameObject.AddComponent<SpriteRenderer>();
		coin.sprite = Res.Gold;
		pos.z = -3.0f;
		transform.position = pos;
	}

	void Update() {
		Color c = Color.white;

		timer += Time.deltaTime;
		transform.position = transform.position + new Vector3(0.0f, Time.deltaTime, 0.0f);
		c.a = 1.0f - timer;
		coin.color = c;
		if (timer > 1.0f)
			Destroy(gameObject);
	}
}
