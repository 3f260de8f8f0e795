/*
 * A card-matching mini-game built entirely in code: Start creates its own camera on the "Credits"
 * layer, audio sources, a fading white backdrop, a home button, a grass strip and sixteen
 * face-down cards holding eight shuffled pairs. An outside caller drives it by calling _Update
 * each frame, which checks the home button and then runs the handler for the current SubPhase.
 * Play moves from Preparing to Ready and then Flip, which returns to Ready after a first pick or
 * goes to Correct or Wrong after a second. Both of those return to Ready until all eight pairs are
 * found. Close reverses the intro fade and zoom, then hands control back and destroys the object;
 * card picks use 100 to mean "none".
 */
using System.Collections;
using UnityEngine;

public class Credits : MonoBehaviour
{
	Camera Cam;
	LayerMask Layer;
	AudioSource BGM, Click, Correct, Wrong;

	SpriteRenderer screen, home, grass;
	/// <summary>
	/// White colour whose alpha alone is rewritten each frame to fade the backdrop in and out.
	/// </summary>
	Color Alpha = Color.white;
	/// <summary>
	/// Resting place of the grass; it starts at CardPos[10] and slides here during Preparing.
	/// </summary>
	Vector3 grassPos = new Vector3(0, -0.5f, 9);

	SpriteRenderer[] Character = new SpriteRenderer[8];
	/// <summary>
	/// World positions of the character shown for each matched pair, indexed by pair value 0 to 7.
	/// </summary>
	Vector3[] CharPos =
	{
		new Vector3(-0.75f,-0.05f,6),
		new Vector3(-0.76f, 1.06f,5),
		new Vector3(-0.15f,-0.25f, 7),
		new Vector3(-0.7f,  -0.95f, 5),

		new Vector3(0.70f,-0.2f,6),
		new Vector3(0.8f,-1.1f,5),
		new Vector3(0.3f, 0.3f, 8),
		new Vector3(0.72f,1.45f,5)
	};
	SpriteRenderer[] Cards = new SpriteRenderer[16];
	/// <summary>
	/// Sixteen slots running clockwise around the edge of a 5x5 grid, starting top-left; card i
	/// always sits at CardPos[i].
	/// </summary>
	Vector3[] CardPos =
	{
		new Vector3(-2,  3.2f, 0),
		new Vector3(-1,  3.2f, 0),
		new Vector3(0,   3.2f, 0),
		new Vector3(1,   3.2f, 0),
		new Vector3(2,   3.2f, 0),
		new Vector3(2,   1.6f, 0),

		new Vector3(2,   0,    0),
		new Vector3(2,  -1.6f, 0),
		new Vector3(2,  -3.2f, 0),
		new Vector3(1,  -3.2f, 0),
		new Vector3(0,  -3.2f, 0),
		new Vector3(-1, -3.2f, 0),

		new Vector3(-2, -3.2f, 0),
		new Vector3(-2, -1.6f, 0),
		new Vector3(-2,  0,    0),
		new Vector3(-2,  1.6f, 0)
	};
	/// <summary>
	/// Pair value 0 to 7 for each card slot; 100 marks a slot not yet filled during the shuffle.
	/// </summary>
	int[] CardInfo = new int[16];
	/// <summary>
	/// True while a card is face up or matched; such cards can't be picked again and are never
	/// shaken.
	/// </summary>
	bool[] CardState = new bool[16];

	int CardCount;
	int CardSelected;
	/// <summary>
	/// Slot indexes of the first and second pick; 100 means that pick hasn't happened yet.
	/// </summary>
	int CardSel1 = 100, CardSel2 = 100;

	enum SubPhase
	{
		Preparing,
		Ready,
		Flip,
		Correct,
		Wrong,
		Close,
		Win
	}
	SubPhase phase;
	float timer_Preparing, timer_Shaking, timer_Flip, timer_Wrong, timer_Close;

	void Start()
	{
		Main.Credits = this;
		Layer = LayerMask.NameToLayer("Credits");

		GameObject CAMERA = new GameObject();
		Cam = CAMERA.AddComponent<Camera>();
		Cam.transform.SetParent(gameObject.transform);
		Cam.transform.position = new Vector3(0, 0.7f, -10);
		Cam.depth = 10;
		// NameToLayer gives a layer index, so the mask needs a bit shift to see only this layer.
		Cam.cullingMask = 1 << Layer;
		// No clearing plus depth 10 lets this view draw on top of whatever other cameras have
		// rendered.
		Cam.clearFlags = CameraClearFlags.Nothing;
		Cam.orthographic = true;
		Cam.orthographicSize = 1;

		BGM = gameObject.AddComponent<AudioSource>();
		StartCoroutine(LoadBGM());

		Click = gameObject.AddComponent<AudioSource>();
		Click.clip = Res.SFX_Click;
		Click.loop = false;

		Correct = gameObject.AddComponent<AudioSource>();
		Correct.clip = Res.SFX_Success;
		Correct.loop = false; 

		Wrong = gameObject.AddComponent<AudioSource>();
		Wrong.clip = Resources.Load<AudioClip>("SFX/Doodong");
		Wrong.loop = false; 

		GameObject SCREEN = new GameObject();
		SCREEN.layer = Layer;
		SCREEN.transform.SetParent(gameObject.transform);
		screen = SCREEN.AddComponent<SpriteRenderer>();
		screen.sprite = Res.white;
		// Scaled to cover the whole view; it starts fully transparent and Preparing fades it in.
		screen.transform.localScale = new Vector3(100, 100, 0);
		Alpha.a = 0;
		screen.color = Alpha;
		screen.transform.position = new Vector3(0, 0, 10);

		GameObject HOME = new GameObject();
		HOME.layer = Layer;
		HOME.transform.SetParent(gameObject.transform);
		home = HOME.AddComponent<SpriteRenderer>();
		home.sprite = Resources.Load<Sprite>("Images/Credits/Button_Home");
		// The collider lets IO.Cast hit the button, and IO_Home matches the name by its "Home"
		// prefix.
		HOME.AddComponent<BoxCollider2D>().autoTiling = true;
		home.name = "Home______";
		home.transform.position = new Vector3(-2.5f, 4.3f, 0);

		GameObject GRASS = new GameObject();
		GRASS.layer = Layer;
		GRASS.transform.SetParent(gameObject.transform);
		grass = GRASS.AddComponent<SpriteRenderer>();
		grass.sprite = Resources.Load<Sprite>("Images/Credits/grass");
		grass.transform.localScale = new Vector3(0.5f, 0.5f, 1);
		grass.transform.position = CardPos[10];

		InitCards();
	}

	void InitCards()
	{
		for (int i = 0; i < 16; i++)
		{
			CardInfo[i] = 100;
			CardState[i] = false;
		}

		// Each pair value is placed twice by drawing random slots until a free one turns up. There
		// are sixteen placements for sixteen slots, so a free slot always remains; the last
		// placement simply retries until it finds the single slot left.
		for (int i = 0; i < 2; i++)
		{
			for (int j = 0; j < 8; j++)
			{
				do
				{
					int rand = Random.Range(0, 16);
					if (CardInfo[rand] == 100) 
					{ 
						CardInfo[rand] = j;
						break;
					}
				} 
				while (true);
			}
		}

		for (int i = 0; i < 16; i++)
		{
			GameObject CARD = new GameObject();
			CARD.layer = Layer;
			CARD.transform.SetParent(gameObject.transform);
			Cards[i] = CARD.AddComponent<SpriteRenderer>();
			Cards[i].sprite = Resources.Load<Sprite>("Images/Ending/Card");
			CARD.AddComponent<BoxCollider2D>().autoTiling = true;
			// The prefix is exactly ten characters, so IO_Card reads the index back with
			// Substring(10, 2); for example "Card______07" gives 7.
			Cards[i].name = "Card______" + i.ToString("D2");
			Cards[i].transform.position = CardPos[i];
			Cards[i].transform.localScale = new Vector3(0.15f, 0.15f, 1);
		}
	}

	IEnumerator LoadBGM()
	{
		AudioClip newClip = Resources.LoadAsync<AudioClip>("BGM/IngreBird Theme 01").asset as AudioClip;
		BGM.clip = newClip;
		// Yielding a plain object waits one frame before volume is set and playback starts.
		yield return newClip;
		BGM.volume = User.volume_Music;
		BGM.loop = true;
		BGM.Play();
	}

	public void _Update()
	{
		// The home check runs before the phase switch, so a home tap switches to Close from any
		// phase.
		if (IO.Touched && IO.Ended)
		{
			IO.Cast(Cam, Layer);
			if (IO_Home()) { Click.Play(); phase = SubPhase.Close; }
		}

		switch (phase)
		{
			case SubPhase.Preparing: Phase_Preparing(); break;
			case SubPhase.Ready: Phase_Ready(); break;
			case SubPhase.Flip: Phase_Flip(); break;
			case SubPhase.Correct: Phase_Correct(); break;
			case SubPhase.Wrong: Phase_Wrong(); break;
			case SubPhase.Win: Phase_Win(); break;
			case SubPhase.Close: Phase_Close(); break;
		}
	}

	void Phase_Preparing()
	{
		// At half speed the timer takes about two seconds to reach 1. At t = 0.5, alpha is 0.75
		// and orthographic size is 2.5; alpha reaches 1 around t = 0.67.
		timer_Preparing += Time.deltaTime * 0.5f;
		if (timer_Preparing > 1) { timer_Preparing = 1; }
		Alpha.a = timer_Preparing * 1.5f;
		screen.color = Alpha;
		Cam.orthographicSize = timer_Preparing * 5;
		grass.transform.position = Vector3.Lerp(CardPos[10], grassPos, timer_Preparing);
		// The clamp makes the timer exactly 1, so this check is sure to fire.
		if (Mathf.Approximately(timer_Preparing, 1)) { phase = SubPhase.Ready; }
	}

	void Phase_Ready()
	{
		if (IO.Touched && IO.Ended)
		{
			if (IO_Card(out CardSelected))
			{
				Click.Play();
				if (CardSel1 == 100) { CardSel1 = CardSelected; }
				else { CardSel2 = CardSelected; }
				CardState[CardSelected] = true;
				phase = SubPhase.Flip;
			}
		}

		if (phase == SubPhase.Ready)
		{
			// Every three seconds a random face-down card shakes. Ready only runs while at least
			// one card is face down, so the search ends.
			timer_Shaking += Time.deltaTime;
			if (timer_Shaking > 3)
			{
				do
				{
					int rand = Random.Range(0, 16);
					if (!CardState[rand])
					{
						StartCoroutine(Shake(Cards[rand]));
						break;
					}
				}
				while (true);
				timer_Shaking = 0;
			}
		}
	}

	void Phase_Flip()
	{
		timer_Flip += Time.deltaTime * 2;
		Vector3 Angle = Cards[CardSelected].transform.eulerAngles;
		// sin(t·π)·90 turns the card edge-on at t = 0.5 and flat again at t = 1, taking half a
		// second in total. The face sprite is swapped within one frame step of the midpoint, while
		// the card shows no face.
		Angle.y = Mathf.Sin(timer_Flip * Mathf.PI) * 90;
		Cards[CardSelected].transform.eulerAngles = Angle;
		if (Mathf.Abs(timer_Flip - 0.5f) < Time.deltaTime * 2)
		{
			Cards[CardSelected].sprite = Resources.Load<Sprite>("Images/Credits/Card_" + CardInfo[CardSelected].ToString("D2"));
		}
		if (timer_Flip > 1)
		{
			timer_Flip = 0;
			Angle.y = 0;
			Cards[CardSelected].transform.eulerAngles = Angle;
			// With no second pick, play returns to Ready; otherwise the two pair values are
			// compared.
			if (CardSel2 == 100) { phase = SubPhase.Ready; }
			else if (CardInfo[CardSel1] == CardInfo[CardSel2]) { Correct.Play(); phase = SubPhase.Correct; }
			else { Wrong.Play(); phase = SubPhase.Wrong; }
		}
	}

	void Phase_Correct()
	{
		// Runs for a single frame: it spawns the character for the matched value and clears both
		// picks, keeping the cards face up.
		StartCoroutine(AddChar(Character[CardInfo[CardSel1]], CardInfo[CardSel1]));
		CardSel1 = 100;
		CardSel2 = 100;
		CardCount++;
		// Eight matches means every pair is found; this marks quest 9 done, and Win then waits for
		// the home button.
		if (CardCount == 8)
		{
			User.QuestComplete[9] = true;
			Quest.Check();
			phase = SubPhase.Win;
		}
		else
		{
			phase = SubPhase.Ready;
		}
	}

	void Phase_Wrong()
	{
		// A zero timer means this is the first frame in Wrong. The flip back waits until the wrong
		// sound ends, then counts down from 1 at triple speed, which takes about a third of a
		// second.
		if (Mathf.Approximately(timer_Wrong, 0)) { timer_Wrong = 1; }
		if (Wrong.isPlaying) { return; }
		timer_Wrong -= Time.deltaTime * 3;
		Vector3 Angle = Cards[CardSel1].transform.eulerAngles;
		Angle.y = Mathf.Sin(timer_Wrong * Mathf.PI) * 90;
		Cards[CardSel1].transform.eulerAngles = Angle;
		Angle = Cards[CardSel2].transform.eulerAngles;
		Angle.y = Mathf.Sin(timer_Wrong * Mathf.PI) * 90;
		Cards[CardSel2].transform.eulerAngles = Angle;
		if (Mathf.Abs(timer_Wrong - 0.5f) < Time.deltaTime * 3)
		{
			Cards[CardSel1].sprite = Resources.Load<Sprite>("Images/ending/Card");
			Cards[CardSel2].sprite = Resources.Load<Sprite>("Images/ending/Card");

		}
		if (timer_Wrong < 0)
		{
			timer_Wrong = 0;
			Angle = Cards[CardSel1].transform.eulerAngles;
			Angle.y = 0;
			Cards[CardSel1].transform.eulerAngles = Angle;
			Angle = Cards[CardSel2].transform.eulerAngles;
			Angle.y = 0;
			Cards[CardSel2].transform.eulerAngles = Angle;
			// Clearing the state makes both cards pickable and shakeable again.
			CardState[CardSel1] = false;
			CardState[CardSel2] = false;
			CardSel1 = 100;
			CardSel2 = 100;
			phase = SubPhase.Ready;
		}
	}

	void Phase_Win() { }

	void Phase_Close()
	{
		timer_Close += Time.deltaTime * 0.5f;
		if (timer_Close > 1) { timer_Close = 1; }
		Alpha.a = 1 - timer_Close;
		screen.color = Alpha;
		// The Max keeps the size from dropping below 1, the starting size; at t = 0.9, (1 − 0.9)·5
		// = 0.5 is raised to 1.
		Cam.orthographicSize = Mathf.Max((1 - timer_Close) * 5, 1);
		grass.transform.position = Vector3.Lerp(grassPos, CardPos[10], timer_Close);
		if (Mathf.Approximately(timer_Close, 1)) { Func.Phase(-1); Destroy(gameObject); }
	}

	bool IO_Home()
	{
		if (IO.isHit && IO.ColName.StartsWith("Home")) { return true; }
		return false;
	}

	bool IO_Card(out int Selected)
	{
		if (IO.isHit && IO.ColName.StartsWith("Card"))
		{
			// The two digits after the ten-character prefix are the slot index.
			Selected = int.Parse(IO.ColName.Substring(10, 2));
			if (CardState[Selected]) { return false; }
			return true;
		}
		// 100 is returned on a miss, matching the "no pick" value.
		Selected = 100;
		return false;
	}

	IEnumerator Shake(SpriteRenderer SR)
	{
		float timer = 0;
		Vector3 Angle = Vector3.zero;
		while (true)
		{
			// At double speed the shake lasts half a second: one full sine cycle of ±5 degrees
			// about z, after which rotation is reset.
			timer += Time.deltaTime * 2;
			Angle = SR.transform.eulerAngles;
			Angle.z = Mathf.Sin(timer * Mathf.PI * 2) * 5;
			SR.transform.eulerAngles = Angle;

			if (timer > 1) { SR.transform.eulerAngles = Vector3.zero; yield break; }
			yield return true;
		}
	}

	IEnumerator AddChar(SpriteRenderer SR, int No)
	{
		GameObject CHAR = new GameObject();
		CHAR.layer = Layer;
		// Parented to the grass so the character moves with it during Close; the position set
		// below is in world space.
		CHAR.transform.SetParent(grass.transform);
		SR = CHAR.AddComponent<SpriteRenderer>();
		SR.sprite = Resources.Load<Sprite>("Images/Credits/Char_" + No.ToString("D2"));
		SR.transform.position = CharPos[No];
		float timer = 0;
		Vector3 Scale = Vector3.one;
		while (true)
		{
			// Squash and stretch in 0.2-second steps: the scale grows to (0.2, 2), then eases to
			// (2, 0.6), (0.8, 1.2) and close to (1, 1). Each step lerps with (timer − start)·5, so
			// it runs from 0 to 1 across its window.
			if (timer < 0.2f) { Scale.x = timer; Scale.y = timer * 10; }
			else if (timer < 0.4f) { Scale = Vector3.Lerp(new Vector3(0.2f, 2, 1), new Vector3(2, 0.6f, 1), (timer - 0.2f) * 5); }
			else if (timer < 0.6f) { Scale = Vector3.Lerp(new Vector3(2, 0.6f, 1), new Vector3(0.8f, 1.2f, 1), (timer - 0.4f) * 5); }
			else if (timer < 0.8f) { Scale = Vector3.Lerp(new Vector3(0.8f, 1.2f, 1), new Vector3(1, 1, 1), (timer - 0.6f) * 5); }
			else { yield break; }
			SR.transform.localScale = Scale;
			timer += Time.deltaTime;
			yield return true;
		}
	}
}
