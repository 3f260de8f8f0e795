using UnityEngine;

/// <summary>
/// One method per PhaseType, called by Main.Update each frame while the game is in that phase.
/// Taps are read when the finger lifts (IO.Ended) and has not dragged.
/// </summary>
class Phases {
	public static GameObject	Body_IAP;
	public static float			timer = 0.0f;
	public static float			TmpTimer = 0.0f;
	public static bool			IAP_Done = false;

	// A finger lifted after moving less than this (world units of IO.Cam) is a tap, not a drag.
	const float					TapDistance = 0.3f;

	static bool Tapped() {
		return IO.Ended && IO.Distance < TapDistance;
	}

	/// <summary>
	/// Builds what the whole game shares, loads the save, asks for the banner unless a purchase is
	/// recorded, and starts the prologue on a first start, else the title.
	/// </summary>
	public static void Init() {
		Main.Body_Game = new GameObject();
		Main.Body_Game.layer = Layer.Main;
		Cam.Init();
		Res.Init();
		User.Load();

		if (!User.IAP() && !Main.AdRequested) {
			new GameObject().AddComponent<AdMobHandler>();
			Main.AdRequested = true;
		}

		if (!User.Prologue) {
			Func.Setup_Prologue();
			Object.FindObjectsOfType<Main>()[0].StartCoroutine(Res.Prologue());
			Func.Phase(PhaseType.Prologue);
		} else {
			Setup.Title(true);
			Func.Phase(PhaseType.Title);
		}
	}

	/// <summary>
	/// Plays the prologue scene by scene; a touch skips to its fade. When the fade is done the
	/// prologue objects go and the title shows. Serves the first start and the replay.
	/// </summary>
	public static void P_Prologue() {
		if (!Prologue.isSkip) {
			Prologue._Update();
			if (IO.Began)
				Prologue.isSkip = true;
			return;
		}
		Prologue.FadeOut();
		if (Prologue.isDone) {
			Object.Destroy(Main.Body_Prologue);
			Setup.Title(true);
			Func.Phase(PhaseType.Title);
		}
	}

	public static void Title() {
		if (!Tapped()) return;
		IO.Cast();
		if (IO.ColName == "Settings") {
			Main.SFX_Click.Play();
			Setup.Settings(true);
			Func.Phase(PhaseType.Title_Settings);
		} else {
			Func.Phase(PhaseType.TouchStart);
		}
	}

	public static void TouchStart() {
		Main.SFX_DingDong.Play();
		Setup.Title(false);
		Setup.Game(true);
		Main.BGM_Idle.Play();
		Func.Phase(PhaseType.InGame);
	}

	public static void InGame() {
		Func.Teo_Move();
		Func.BlinkStar();
		Func.Notification();
		Func.AnimateCards();
	}

	public static void Settings() { }
	public static void InGame_Star() { }
	public static void InGame_Teo() { }
	public static void InGame_TeoName() { }
	public static void InGame_Shop1() { }
	public static void InGame_Shop2() { }
	public static void Shop_Item_Unlock() { }
	public static void Shop_Item_Buy() { }
	public static void Shop_IAP() { }
	public static void InGame_Quest() { }
	public static void InGame_Proceed() { }
	public static void Schedule_Anim() { }
	public static void InGame_MoonChange() { }
	public static void InGame_AddCard() { }
	public static void InGame_ClassChange() { }
	public static void Ending_Phase_1() { }
	public static void Ending_Phase_2() { }
	public static void Ending_Phase_3() { }
	public static void Ending_Phase_4() { }
	public static void Ending_Phase_5() { }
	public static void Ending_Phase_6() { }
	public static void Gallery() { }
}
