using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// On a skip, shows the stat change text of the action beside the window and fades it out. One
/// instance serves every skip; each text removes itself when faded.
/// </summary>
class Skip_Param : MonoBehaviour {
	List<Text> texts = new List<Text>();
	List<float> timers = new List<float>();

	public void Assign(string text, Color color) {
		Text t = null;
		Setup.Set(ref t, new Vector3(0.3f, 0.3f, 0.1f), new Vector2(10.0f, 6.0f));
		t.text = text;
		t.color = color;
		// Gains above, losses below, as the animated texts stand.
		t.transform.position = ActAnimation.Anim_Window.transform.position + new Vector3(0.8f, texts.Count % 2 == 0 ? 0.1f : -1.65f, -0.3f);
		texts.Add(t);
		timers.Add(0.0f);
	}

	void Update() {
		for (int i = texts.Count - 1; i >= 0; i--) {
			timers[i] += Time.deltaTime;
			Color c = texts[i].color;
			c.a = 1.0f - timers[i];
			texts[i].color = c;
			texts[i].transform.position = texts[i].transform.position + new Vector3(0.0f, Time.deltaTime * 0.3f, 0.0f);
			if (timers[i] > 1.0f) {
				Destroy(texts[i].gameObject);
				texts.RemoveAt(i);
				timers.RemoveAt(i);
			}
		}
	}
}
