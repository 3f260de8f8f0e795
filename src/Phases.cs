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

	/// <summary>
	/// The room lives: Teo walks and speaks, the star blinks, badges wobble, chosen cards flip.
	/// A tap on a card schedules it, on a slot takes it out; the other taps open their screens.
	/// </summary>
	public static void InGame() {
		Func.Teo_Move();
		Func.BlinkStar();
		Func.Notification();
		Func.AnimateCards();

		if (!Tapped()) return;
		IO.Cast();
		string name = IO.ColName;
		if (name.StartsWith("Card_")) {
			Func.AddSchedule(int.Parse(name.Substring(5)));
			if (Main.ScheduleCount == Main.C_ScheduleCount) {
				Setup.ScheduleOK(true);
				Func.Phase(PhaseType.InGame_Proceed);
			}
			return;
		}
		if (name.StartsWith("Schedule_")) {
			Func.RemoveSchedule(int.Parse(name.Substring(9)));
			return;
		}
		if (name == string.Empty) return;
		Main.SFX_Click.Play();
		switch (name) {
		case "Star":
			Setup.Star(true);
			Func.Phase(PhaseType.InGame_Star);
			break;
		case "Teo":
			Setup.Show_Teo(true);
			Func.Phase(PhaseType.InGame_Teo);
			break;
		case "UI_Gold":
		case "UI_Gem":
			Setup.Shop1(true);
			Func.Phase(PhaseType.InGame_Shop1);
			break;
		case "Menu 1":
			// Shop1 builds the item list that Shop2 shows.
			if (!Setup.Init_Shop) Setup.Shop1(false);
			Setup.Shop2(true);
			Func.Phase(PhaseType.InGame_Shop2);
			break;
		case "Menu 2":
			Setup.Settings(true);
			Func.Phase(PhaseType.InGame_Settings);
			break;
		case "Quest":
			Setup.Quest_(true);
			Func.Phase(PhaseType.InGame_Quest);
			break;
		}
	}

	// Every sound source takes the volume the settings hold.
	static void Volume() {
		Main.SFX_DingDong.volume = User.volume_SFX;
		Main.SFX_Click.volume = User.volume_SFX;
		// The room's sources exist once the room has been built.
		if (Main.BGM_Idle == null) return;
		Main.BGM_Idle.volume = User.volume_Music;
		Main.BGM_Anim.volume = User.volume_Music;
		Main.SFX_Success.volume = User.volume_SFX;
		Main.SFX_Shine.volume = User.volume_SFX;
		Main.SFX_GetCoin.volume = User.volume_SFX * 0.5f;
	}

	/// <summary>
	/// The settings dialog, over the title (Title_Settings) or the room (InGame_Settings). A tap on
	/// none of its buttons closes it.
	/// </summary>
	public static void Settings() {
		if (!Tapped()) return;
		IO.Cast();
		switch (IO.ColName) {
		case "checkbox_Music":
			User.volume_Music = 1.0f - User.volume_Music;
			break;
		case "checkbox_SFX":
			User.volume_SFX = 1.0f - User.volume_SFX;
			break;
		case "Prologue":
			Setup.Settings(false);
			Func.Phase(PhaseType.Title_Prologue);
			return;
		case "Gallery":
			// Ending reads the settings phase to put the gallery on this screen's layer.
			Setup.Ending(true);
			Func.Phase(PhaseType.Gallery);
			return;
		case "Credits":
			new GameObject().AddComponent<Credits>();
			Func.Phase(PhaseType.Credits);
			return;
		case "MoreGames":
			Application.OpenURL(MoreGamesURL);
			return;
		default:
			Setup.Settings(false);
			Func.Phase(-1);
			return;
		}
		Main.SFX_Click.Play();
		Volume();
		User.Save();
		// Lays the dialog out again, so the checkbox shows the new volume.
		Setup.Settings(true);
	}

	const string MoreGamesURL = "https://play.google.com/store/apps";

	// Whether the touch is inside the camera's part of the screen.
	static bool InView(Camera cam) {
		return IO.Origin.x >= cam.rect.x * Screen.width && IO.Origin.x <= (cam.rect.x + cam.rect.width) * Screen.width
			&& IO.Origin.y >= cam.rect.y * Screen.height && IO.Origin.y <= (cam.rect.y + cam.rect.height) * Screen.height;
	}

	// Moves a list's camera with the finger, within top and bottom; true while it does.
	static bool Scroll(Camera cam, float top, float bottom) {
		if (!IO.Touched || IO.Began) return false;
		Vector3 pos = cam.transform.position;
		pos.y = Mathf.Clamp(pos.y - IO.Delta_pos.y, bottom, top);
		cam.transform.position = pos;
		return true;
	}

	/// <summary>
	/// The ending gallery: a drag moves through the cards, which settle on the nearest one; a tap
	/// on the card in front tells a seen ending; a tap away from the cards closes the gallery.
	/// </summary>
	public static void Gallery() {
		Func.Ending_BG();
		Vector3 pos = Cam.Cards.transform.position;
		float last = (Main.Ending_Card.Length - 1) * 0.5f;
		if (IO.Touched && !IO.Began)
			pos.x = Mathf.Clamp(pos.x - IO.Delta_pos.x * 0.5f, 0.0f, last);
		else
			pos.x = Mathf.MoveTowards(pos.x, Mathf.Clamp(Mathf.RoundToInt(pos.x * 2.0f) * 0.5f, 0.0f, last), Time.deltaTime * 4.0f);
		Cam.Cards.transform.position = pos;
		Func.Ending_CardPos();

		if (!Tapped()) return;
		// The cards' camera is a perspective one: the tap is taken on the cards' plane.
		float depth = Main.Ending_Card[0].transform.position.z - pos.z;
		Vector3 point = Cam.Cards.ScreenToWorldPoint(new Vector3(IO.Origin.x, IO.Origin.y, depth));
		RaycastHit2D hit = Physics2D.Raycast(point, Vector2.zero, 10f, 1 << Layer.Cards);
		if (hit.collider == null) {
			Setup.Ending(false);
			Func.Phase(-1);
			return;
		}
		int front = Mathf.RoundToInt(pos.x * 2.0f);
		if (hit.collider.name == "Ending_" + front.ToString("D2") && User.Teo_Ending[front])
			EndingMessage(front);
	}

	// The ending's title and text, with the devil's name, in the message box.
	static void EndingMessage(int ending) {
		Main.MsgText = TextData.Ending_Title[ending, User.Language] + "\n\n"
			+ TextData.Ending_Text[ending, User.Language].Replace("#NAME#", User.Teo_Name);
		Main.MsgTimer = 5.0f;
	}

	public static void InGame_Star() {
		if (!Tapped()) return;
		Setup.Star(false);
		Func.Phase(-1);
	}

	static TouchScreenKeyboard Keyboard;

	/// <summary>
	/// Teo's profile: the pencil opens the keyboard for a new name; any other tap closes it.
	/// </summary>
	public static void InGame_Teo() {
		if (!Tapped()) return;
		IO.Cast();
		if (IO.ColName == "Pencil") {
			Keyboard = TouchScreenKeyboard.Open(User.Teo_Name);
			Func.Phase(PhaseType.InGame_TeoName);
			return;
		}
		Setup.Show_Teo(false);
		Func.Phase(-1);
	}

	/// <summary>
	/// Waits for the keyboard. A name that is not empty is taken and saved; an empty one is refused.
	/// </summary>
	public static void InGame_TeoName() {
		if (Keyboard.status == TouchScreenKeyboard.Status.Visible) return;
		if (Keyboard.status == TouchScreenKeyboard.Status.Done) {
			if (Keyboard.text.Length > 0) {
				User.Teo_Name = Keyboard.text;
				User.Save();
			} else {
				Main.MsgText = TextData.CannotBeNull[User.Language];
				Main.MsgTimer = 3.0f;
			}
		}
		Setup.Show_Teo(true);
		Func.Phase(-1);
	}

	/// <summary>
	/// The pack shop: gold packs for gems, gem packs in-app, and restoring purchases.
	/// </summary>
	public static void InGame_Shop1() {
		if (!Tapped()) return;
		IO.Cast();
		string name = IO.ColName;
		if (name.StartsWith("Gold_")) {
			int i = int.Parse(name.Substring(5));
			if (User.Gem() >= GameData.Shop_GoldGemPrice[i]) {
				User.Gem(-GameData.Shop_GoldGemPrice[i]);
				User.Gold(GameData.Shop_GoldAmount[i]);
				User.Save();
				Main.SFX_Success.Play();
			} else {
				Main.MsgText = TextData.NotEnoughGem[User.Language];
				Main.MsgTimer = 3.0f;
			}
		} else if (name.StartsWith("Gem_")) {
			Func.Phase(PhaseType.Shop_IAP);
			IAP_Done = false;
			IAP.BuyProductID(int.Parse(name.Substring(4)));
		} else if (name == "Restore") {
			Func.Phase(PhaseType.Shop_IAP);
			IAP_Done = false;
			IAP.RestorePurchase();
		} else {
			Setup.Shop1(false);
			Func.Phase(-1);
		}
	}

	/// <summary>
	/// Waits for the store's answer, then keeps what it gave and goes back to the pack shop.
	/// </summary>
	public static void Shop_IAP() {
		if (!IAP_Done) return;
		User.Save();
		Func.Phase(-1);
	}

	/// <summary>
	/// The item shop: a drag scrolls the list, a tap on a row acts by the item's state, a tap
	/// outside the list closes the shop.
	/// </summary>
	public static void InGame_Shop2() {
		// Fills the rows that scroll into view.
		if (Scroll(Cam.Items, -1.85f, -40.0f))
			Func.Shop2();
		if (!Tapped()) return;
		if (!InView(Cam.Items)) {
			Setup.Shop2(false);
			Func.Phase(-1);
			return;
		}
		IO.Cast(Cam.Items, Layer.Items);
		if (!IO.ColName.StartsWith("Shop_List_")) return;
		Main.SFX_Click.Play();
		Main.selected = int.Parse(IO.ColName.Substring(10));
		Func.Shop_Item(Main.selected);
		User.Save();
	}

	// The unlock or buy dialog: "Yes" pays with the given money, "No" closes it.
	static void Shop_Dialog(bool isUnlock) {
		if (!Tapped()) return;
		IO.Cast(Cam.Items, Layer.Items);
		if (IO.ColName == "Yes") {
			int price = isUnlock ? GameData.Shop_UnLockPrice[Main.selected] : GameData.Shop_ItemPrice[Main.selected];
			int money = isUnlock ? User.Gem() : User.Gold();
			if (money < price) {
				Main.MsgText = isUnlock ? TextData.NotEnoughGem[User.Language] : TextData.NotEnoughGold[User.Language];
			} else {
				if (isUnlock) User.Gem(-price);
				else User.Gold(-price);
				User.Item[Main.selected] = isUnlock ? 1 : 2;
				User.Save();
				Main.SFX_Success.Play();
				Main.MsgText = isUnlock ? TextData.ItemUnLocked[User.Language] : TextData.ItemBought[User.Language];
			}
			Main.MsgTimer = 3.0f;
		} else if (IO.ColName != "No") {
			return;
		}
		Setup.Shop_Item(false);
		Func.Shop2();
		Func.Phase(-1);
	}

	public static void Shop_Item_Unlock() {
		Shop_Dialog(true);
	}

	public static void Shop_Item_Buy() {
		Shop_Dialog(false);
	}

	/// <summary>
	/// The quest list: a drag scrolls it, a tap on a completed quest's row pays its reward once, a
	/// tap outside the list closes it.
	/// </summary>
	public static void InGame_Quest() {
		Scroll(Cam.Quest, -2.3f, -2.3f - (Quest.Count - 4) * 1.6f);
		if (!Tapped()) return;
		if (!InView(Cam.Quest)) {
			Setup.Quest_(false);
			Func.Phase(-1);
			return;
		}
		IO.Cast(Cam.Quest, Layer.Quest);
		if (!IO.ColName.StartsWith("Quest_List_")) return;
		int q = Quest.QuestList[int.Parse(IO.ColName.Substring(11))];
		if (!User.QuestComplete[q] || User.QuestReward[q]) return;

		int amount = Quest.RewardAmount[q];
		switch (Quest.RewardType[q]) {
		case 0:
			User.Gem(amount);
			Main.MsgText = TextData.GetGem[User.Language].Replace("##", amount.ToString());
			break;
		case 1:
			User.Gold(amount);
			Main.MsgText = TextData.GetGold[User.Language].Replace("##", amount.ToString());
			break;
		case 2:
			string item = TextData.Shop_ItemText[amount, User.Language, 0];
			if (User.Item[amount] == 0) {
				User.Item[amount] = 1;
				Main.MsgText = TextData.UnLockedItem[User.Language].Replace("##", item);
			} else if (User.Item[amount] == 1) {
				User.Item[amount] = 2;
				Main.MsgText = TextData.GetItem[User.Language].Replace("##", item);
			} else {
				User.Gold(GameData.Shop_ItemPrice[amount]);
				Main.MsgText = TextData.GetGoldInsteadItem[User.Language].Replace("##", GameData.Shop_ItemPrice[amount].ToString());
			}
			break;
		}
		Main.MsgTimer = 3.0f;
		Main.SFX_Success.Play();
		User.QuestReward[q] = true;
		Quest.Check();
		User.Save();
		// Sorts the list again, so the row moves to the rewarded ones.
		Setup.Quest_(true);
	}

	/// <summary>
	/// Six cards are chosen: "Yes" runs the schedule, "No" leaves them to change.
	/// </summary>
	public static void InGame_Proceed() {
		if (!Tapped()) return;
		IO.Cast();
		if (IO.ColName == "Yes") {
			Setup.ScheduleOK(false);
			Func.InitScheduleAnim();
			Setup.Anim(true);
			ActAnimation.phase = 0;
			Func.Phase(PhaseType.Schedule_Animation);
		} else if (IO.ColName == "No") {
			Setup.ScheduleOK(false);
			Func.Phase(-1);
		}
	}

	/// <summary>
	/// Runs the six actions one after another, then pays the month's income and turns the moon,
	/// which may change the class; a class of 20 or more is an ending. An ending is not saved: the
	/// save keeps the month before it until the new devil starts.
	/// </summary>
	public static void Schedule_Anim() {
		if (Main.ScheduleCount < Main.C_ScheduleCount) {
			ActAnimation._update(Main.Schedule[Main.ScheduleCount]);
			if (Main.phase == PhaseType.Schedule_Animation && Main.ScheduleCount < Main.C_ScheduleCount)
				Func.BlinkSchedule();
			return;
		}
		Setup.Anim(false);
		Func.SetMoonPhase();
		int income = Mathf.CeilToInt(GameData.Income * User.Teo_ParamBoost[5]);
		User.Gold(income);
		Main.MsgText = TextData.GetIncome[User.Language].Replace("#GOLD#", income.ToString());
		Main.MsgTimer = 3.0f;
		if (User.Teo_Class < 20)
			User.Save();
		Func.Phase(User.Teo_Class >= 20 ? PhaseType.Ending_Phase_1 : PhaseType.InGame_MoonChange);
	}

	/// <summary>The next moon fades in; then the cards of the new month are dealt.</summary>
	public static void InGame_MoonChange() {
		Color c = Color.white;

		Main.Moon_alpha -= Time.deltaTime;
		c.a = 1.0f - Mathf.Max(Main.Moon_alpha, 0.0f);
		Main.Moon_Next.color = c;
		if (Main.Moon_alpha > 0.0f) return;
		Main.Moon.sprite = Main.Moon_Next.sprite;
		c.a = 0.0f;
		Main.Moon_Next.color = c;
		Func.AddCard();
		Func.Phase(PhaseType.InGame_AddCard);
	}

	/// <summary>Cards 6 to 8 grow into place; then the class change shows, if any.</summary>
	public static void InGame_AddCard() {
		float scale = Mathf.Min(Main.Schedule_Card[Main.C_ScheduleCount].transform.localScale.x + Time.deltaTime * 2.0f, 1.0f);
		for (int i = Main.C_ScheduleCount; i < Main.Schedule_Card.Length; i++)
			Main.Schedule_Card[i].transform.localScale = new Vector3(scale, scale, 1.0f);
		if (scale < 1.0f) return;
		if (Main.Teo_Next.sprite != null)
			Func.Phase(PhaseType.InGame_Class_Change);
		else
			NextMonth();
	}

	/// <summary>The new class fades in over Teo, then its sprite and faces take over.</summary>
	public static void InGame_ClassChange() {
		Color c = Main.Teo_Next.color;
		c.a += Time.deltaTime * 0.5f;
		Main.Teo_Next.color = c;
		if (c.a < 1.0f) return;
		Main.Teo.sprite = Res.Teo[User.Teo_Class];
		Main.Teo_Next.sprite = null;
		Main.Teo_Face.sprite = Res.Teo_Face[0];
		Main.Teo_Face.enabled = true;
		NextMonth();
	}

	// Empties the schedule and lays the nine cards out to be chosen again.
	static void ClearSchedule() {
		for (int i = 0; i < Main.C_ScheduleCount; i++) {
			Main.Schedule[i] = 0;
			Main.Schedule_Slot[i].sprite = null;
			Main.Schedule_Slot[i].color = Color.white;
		}
		for (int i = 0; i < Main.Schedule_Card.Length; i++) {
			Main.Card_Selected[i] = false;
			Main.Schedule_Card[i].transform.position = Position.Schedule_Card[i];
			Main.Schedule_Card[i].transform.localScale = Vector3.one;
			Main.Schedule_Card[i].color = Color.white;
			Main.Schedule_Card[i].sprite = Res.Schedule[User.Card[i]];
		}
		Main.ScheduleCount = 0;
	}

	static void NextMonth() {
		User.CheckBoost();
		ClearSchedule();
		Quest.Check();
		User.Save();
		Func.Phase(PhaseType.InGame);
	}

	/// <summary>
	/// The frog: the screen whitens for TmpTimer seconds, then the frog ending plays.
	/// </summary>
	public static void Ending_Frog() {
		Color c = Color.white;

		TmpTimer -= Time.deltaTime;
		c.a = Mathf.Min(1.0f - TmpTimer / 5.0f, 1.0f);
		Main.screen_black.color = c;
		Main.screen_black.transform.position = new Vector3(0.0f, 0.0f, -5.0f);
		if (TmpTimer > 0.0f) return;
		ActAnimation.FrogEnding = false;
		ActAnimation.phase = 0;
		Setup.Anim(false);
		Main.screen_black.sprite = Res.black;
		User.Teo_Class = 54;
		Func.Phase(PhaseType.Ending_Phase_1);
	}

	/// <summary>The ending: the screen darkens.</summary>
	public static void Ending_Phase_1() {
		Color c = Color.black;

		timer += Time.deltaTime;
		c.a = Mathf.Min(timer, 1.0f);
		Main.screen_black.sprite = Res.black;
		Main.screen_black.color = c;
		Main.screen_black.transform.position = new Vector3(0.0f, 0.0f, -5.0f);
		if (timer < 1.0f) return;
		timer = 0.0f;
		EndingLine(TextData.Ending_1);
		Func.Phase(PhaseType.Ending_Phase_2);
	}

	static void EndingLine(string[] text) {
		Main.MsgText = text[User.Language].Replace("#NAME#", User.Teo_Name);
		Main.MsgTimer = 3.0f;
	}

	public static void Ending_Phase_2() {
		if (Main.MsgTimer > 0.0f) return;
		EndingLine(TextData.Ending_2);
		Func.Phase(PhaseType.Ending_Phase_3);
	}

	/// <summary>The ending is recorded and its card turns face up in the gallery view.</summary>
	public static void Ending_Phase_3() {
		if (Main.MsgTimer > 0.0f) return;
		int ending = User.Teo_Class - 20;
		User.Teo_Ending[ending] = true;
		Setup.Ending(true);
		Cam.Cards.transform.position = new Vector3(ending * 0.5f, 0.0f, -10.0f);
		Func.Ending_CardPos();
		Func.Phase(PhaseType.Ending_Phase_4);
	}

	/// <summary>The ending's title and text stay until a tap.</summary>
	public static void Ending_Phase_4() {
		Func.Ending_BG();
		EndingMessage(User.Teo_Class - 20);
		if (!Tapped()) return;
		Main.MsgTimer = 0.0f;
		Setup.Ending(false);
		Func.Phase(PhaseType.Ending_Phase_5);
	}

	/// <summary>A new baby devil starts; gold, gems, items, endings and quests stay.</summary>
	public static void Ending_Phase_5() {
		User.Teo_Name = TextData.Teo_Name[User.Language];
		for (int i = 0; i < User.Teo_Param.Length; i++)
			User.Teo_Param[i] = 100;
		for (int i = 0; i < User.Card.Length; i++)
			User.Card[i] = i;
		User.Teo_Class = 0;
		User.Moon_Phase = 0;
		User.CheckBoost();
		Quest.Check();
		User.Save();
		ClearSchedule();
		Setup.Game(true);
		Main.screen_black.transform.position = new Vector3(0.0f, 0.0f, -5.0f);
		timer = 1.0f;
		Func.Phase(PhaseType.Ending_Phase_6);
	}

	/// <summary>The room comes back out of the dark.</summary>
	public static void Ending_Phase_6() {
		Color c = Color.black;

		timer -= Time.deltaTime;
		c.a = Mathf.Max(timer, 0.0f);
		Main.screen_black.color = c;
		if (timer > 0.0f) return;
		timer = 0.0f;
		Setup.Star(false);
		Func.Phase(PhaseType.InGame);
	}
}
