/*
 * Static helpers that update game state and scene objects kept as static fields on Main, User, Res
 * and Cam, so those fields must be assigned before any method here runs. The routines driven by
 * Time.deltaTime (Teo_Move, BlinkStar, MoneyDisplay, AnimateCards, Notification and the Ending_
 * methods) step animations and are meant to be called once per frame. Event routines change stored
 * data and then redraw: Shop_Item edits User.Item and the Teo stats, then calls RoomItems,
 * DrawStar and Shop2 to refresh the room, star chart and shop list. SetMoonPhase advances the moon
 * counter and calls ClassChange, which ranks the five stats to pick a new User.Teo_Class and asks
 * Res.ChangeTeo for the new sprites. Phase keeps a fixed-length history so that a later Phase(-1)
 * can step back.
 */
using UnityEngine;

/// <summary>
/// Derives from MonoBehaviour, but every member is static, so callers use Func.X and need no
/// instance.
/// </summary>
internal class Func : MonoBehaviour
{
	/// <summary>
	/// Pushes the current phase onto the front of Main.history and drops the entry in the last
	/// slot. Example: history [A,B,C] with phase P, then Phase(Q), gives history [P,A,B] and phase
	/// Q.
	/// </summary>
	public static void Phase(PhaseType phase)
	{
		// Runs from the end downward so that each entry is copied before it is overwritten. Going
		// upward would copy history[0] into every slot.
		for (var a = Main.history.Length - 2;a >= 0;a--) {
			Main.history[a+1] = Main.history[a];
		}
		Main.history[0] = Main.phase;
		Main.phase = phase;
	}

	/// <summary>
	/// Only move == -1 does anything: it restores the newest history entry and shifts the rest
	/// forward. The last slot keeps its value, so [P,A,B] becomes phase P with history [A,B,B].
	/// </summary>
	public static void Phase(int move)
	{
		if (move == -1) {
			Main.phase = Main.history[0];
			for (var a = 0;a < Main.history.Length - 1;a++) {
				Main.history[a] = Main.history[a+1];
			}
		}
	}

	/// <summary>
	/// The new GameObject is kept in Main.Body_Prologue. Init is called on the Prologue type
	/// itself, after the component has been attached.
	/// </summary>
	public static void Setup_Prologue()
	{
		Main.Body_Prologue = new GameObject();
		Main.Body_Prologue.AddComponent<Prologue>();
		Prologue.Init();
	}
	
	/// <summary>
	/// Runs between -0.7 and 0.7 inside BlinkStar. Its absolute value sets the shadow brightness.
	/// </summary>
	public static float BlinkStar_Timer = 0.0f;
	/// <summary>
	/// Reused every frame. Only r, g and b are written, so alpha stays at white's 1.
	/// </summary>
	public static Color BlinkStar_Color = Color.white;

	/// <summary>
	/// Places five line sprites, their shadows and their end markers to form a pentagram whose
	/// vertex distances come from the five Teo stats.
	/// </summary>
	public static void DrawStar(bool Show)
	{
		Vector3 center;
		Vector2 size;
		Vector3[] star_Pos = new Vector3[6];
		
		// Radius is max(stat,1)/666*144/192, so a stat of 666 reaches 0.75 units and stat 333
		// reaches 0.375. The floor of 1 keeps a vertex off the exact centre. The angles 180+144*i
		// (180, 324, 108, 252, 36 degrees) jump two points around the circle each step, so joining
		// consecutive points draws a star, not a pentagon. Point 0 lies straight down, at (0,-r).
		for (int i = 0;i < 5;i++) {
			star_Pos[i].x = Mathf.Max(User.Teo_Param[i],1)/666.0f*144.0f/192.0f*Mathf.Sin(Mathf.Deg2Rad*(180+144*i));
			star_Pos[i].y = Mathf.Max(User.Teo_Param[i],1)/666.0f*144.0f/192.0f*Mathf.Cos(Mathf.Deg2Rad*(180+144*i));
		}
		// A sixth copy of point 0 lets segment 4 close the shape without wrapping the index.
		star_Pos[5] = star_Pos[0];
		center.x = 0.0f;
		center.y = 0.0f;
		for (int i = 0;i < 5;i++) {
			// Each line sprite sits at the midpoint of its segment.
			center.x = (star_Pos[i].x + star_Pos[i+1].x)/2;
			center.y = (star_Pos[i].y + star_Pos[i+1].y)/2;
			// Lines, shadows, edge markers and edge shadows each get their own z (-0.3, -0.1,
			// -0.4, -0.2), which fixes the order in which they overlap.
			center.z = -0.3f;
			Main.Star_Line[i].transform.localPosition = center;
			center.z = -0.1f;
			Main.Star_LineShadow[i].transform.localPosition = center;
			// The z rotation is the segment's slope angle in degrees. Atan returns -90..90, which
			// covers every direction of an undirected line.
			center.z = 180.0f/Mathf.PI*Mathf.Atan((star_Pos[i].y-star_Pos[i+1].y)/(star_Pos[i].x-star_Pos[i+1].x));
			Main.Star_Line[i].transform.eulerAngles = center;
			Main.Star_LineShadow[i].transform.eulerAngles = center;
			// The x scale is the segment length times 192, which cancels the /192 used for the
			// vertex radius. Example: a segment 0.5 units long gives scale 96.
			size.x = 192.0f*Mathf.Sqrt(Mathf.Pow(star_Pos[i].x-star_Pos[i+1].x,2)+Mathf.Pow(star_Pos[i].y-star_Pos[i+1].y,2));
			size.y = 1.0f;
			Main.Star_Line[i].transform.localScale = size;
			Main.Star_LineShadow[i].transform.localScale = size;
			// The marker for each vertex reuses the vertex position with its own z layers.
			star_Pos[i].z = -0.4f;
			Main.Star_LineEdge[i].transform.localPosition = star_Pos[i];
			star_Pos[i].z = -0.2f;
			Main.Star_LineEdgeShadow[i].transform.localPosition = star_Pos[i];
		}
	}
	
	/// <summary>
	/// The timer rises 0.4 per second and wraps from 0.7 to -0.7. Its absolute value therefore
	/// falls from 0.7 to 0 and climbs back, once every 3.5 seconds, and alpha = |timer|+0.3 moves
	/// between 0.3 and 1.0.
	/// </summary>
	public static void BlinkStar()
	{
		float alpha;
		float percent;
		
		BlinkStar_Timer += Time.deltaTime * 0.4f;
		if (BlinkStar_Timer > 0.7f) {
			BlinkStar_Timer -= 1.4f;
		}
		alpha = Mathf.Min(Mathf.Abs(BlinkStar_Timer),0.7f) + 0.3f;
		// Stat 0 sets the tint. Above half of 666 the colour turns red: at percent 0.8 and alpha 1
		// it is (0.8,0.2,0.2). At or below half it is grey: at percent 0.2 it is 0.8 grey.
		percent = User.Teo_Param[0]/666.0f;
		if (percent > 0.5f) {
			BlinkStar_Color.r = Mathf.Min(alpha,percent);
			BlinkStar_Color.g = alpha*(1-percent);
			BlinkStar_Color.b = alpha*(1-percent);
		} else {
			BlinkStar_Color.r = Mathf.Min(alpha,1-percent);
			BlinkStar_Color.g = BlinkStar_Color.r;
			BlinkStar_Color.b = BlinkStar_Color.r;
		}
		// Only the shadow and edge-shadow sprites blink. The main lines keep their own colour.
		for (int i = 0;i < 5;i++) {
			Main.Star_LineShadow[i].color = BlinkStar_Color;
			Main.Star_LineEdgeShadow[i].color = BlinkStar_Color;
		}
	}
	
	/// <summary>
	/// Shows an item only when its state is 3 (the one Shop2 labels USING) and Show is true. Every
	/// other state hides it. Room_Item must have at least 21 entries and at least as many entries
	/// as User.Item.
	/// </summary>
	public static void RoomItems(bool Show)
	{
		for (int i = 0;i < User.Item.Length;i++) {
			if (User.Item[i] == 3) {
				Main.Room_Item[i].enabled = Show;
			} else {
				Main.Room_Item[i].enabled = false;
			}
		}
		// The head sprite is visible whenever any of items 3, 10 or 20 is shown.
		Main.Room_Head.enabled = Main.Room_Item[3].enabled || Main.Room_Item[10].enabled || Main.Room_Item[20].enabled;
		// Items 11 and 20 move to fixed world positions depending on whether items 15 and 10 are
		// shown.
		if (Main.Room_Item[15].enabled) {
			Main.Room_Item[11].transform.position = new Vector3(-0.08f,1.475f,9.4f);
		} else {
			Main.Room_Item[11].transform.position = new Vector3(-1.3f,1.475f,9.4f);
		}
		if (Main.Room_Item[10].enabled) {
			Main.Room_Item[20].transform.position = new Vector3(0.71f,1.96f,9.5f);
		} else {
			Main.Room_Item[20].transform.position = new Vector3(0.8f,2.16f,9.3f);
		}
	}
	
	public static float Noti_timer = 4.0f;

	/// <summary>
	/// Counts Teo_Timer down each frame. When it expires, the next action is chosen. A walk starts
	/// only with 50% chance and only if Teo was not already walking, so every walk is followed by
	/// an idle pause.
	/// </summary>
	public static void Teo_Move()
	{
		Main.Teo_Timer -= Time.deltaTime;
		if (Main.Teo_Timer < 0.0f) {
			if (!Main.Teo_isWalking && Random.Range(0,2) == 0) {
				Main.Teo_isWalking = true;
				// Picks a target from -1.8 to 1.8 in steps of 0.1 (the integer upper bound 19 is
				// exclusive), retrying until it is more than 0.5 from Teo's current x.
				while (true) {
					Main.Teo_WalkTo = Random.Range(-18,19)*0.1f;
					if (Mathf.Abs(Main.Teo.transform.position.x - Main.Teo_WalkTo) > 0.5f) break;
				}
				// flipX true means moving toward larger x. Teo_Walk reads this flag to pick the
				// direction.
				if (Main.Teo.transform.position.x < Main.Teo_WalkTo) {
					Main.Teo.flipX = true;

				} else {
					Main.Teo.flipX = false;
				}
				// The walk lasts exactly distance/speed. Example: 1.2 units at speed 0.6 takes 2
				// seconds.
				Main.Teo_Timer = Mathf.Abs(Main.Teo.transform.position.x-Main.Teo_WalkTo)/Main.Teo_WalkSpeed;
			} else {
				Main.Teo_isWalking = false;
				// Idle time is a random 0.5 to 3.6, divided by the walk speed.
				Main.Teo_Timer = Random.Range(0.5f,3.6f)/Main.Teo_WalkSpeed;
			}
			// The face overlay follows the body's facing and resets to face sprite 0.
			Main.Teo_Face.flipX = Main.Teo.flipX;
			Main.Teo_Face.sprite = Res.Teo_Face[0];
			// Independently of walking, there is a 50% chance to show a random line for the
			// current class and language, with #NAME# replaced by Teo_Name. Otherwise the bubble
			// is hidden and its text cleared.
			if (Random.Range(0,2) == 0) {
				Main.Teo_isSpeaking = true;
				Main.Speak.enabled = true;
				Main.Speak_Text.enabled = true;
				Main.Speak_Text.text = TextData.TeoSpeak[User.Teo_Class,Random.Range(0,TextData.TeoSpeak.GetLength(1)),User.Language];
				if (Main.Speak_Text.text.Contains("#NAME#")) {
					Main.Speak_Text.text = Main.Speak_Text.text.Replace("#NAME#",User.Teo_Name);
				}
			} else {
				Main.Teo_isSpeaking = false;
				Main.Speak.enabled = false;
				Main.Speak_Text.enabled = false;
				Main.Speak_Text.text = string.Empty;
			}
			// Starts the face-change countdown that Teo_Speak consumes.
			Main.Teo_FaceTimer = Random.Range(0.05f,0.1f);
		}
		if (Main.Teo_isWalking) {
			Teo_Walk();
		}
		Teo_Speak();
	}

	/// <summary>
	/// Moves Teo toward Teo_WalkTo at Teo_WalkSpeed units per second and clamps the position so it
	/// never overshoots the target.
	/// </summary>
	public static void Teo_Walk()
	{
		Vector3 WalkPos;
		Vector3 WalkScale;
		
		WalkScale = Vector3.one;
		WalkPos = Main.Teo.transform.position;
		if (Main.Teo.flipX) {
			WalkPos.x += Time.deltaTime*Main.Teo_WalkSpeed;
			if (WalkPos.x > Main.Teo_WalkTo) {
				WalkPos.x = Main.Teo_WalkTo;
			}
		} else {
			WalkPos.x -= Time.deltaTime*Main.Teo_WalkSpeed;
			if (WalkPos.x < Main.Teo_WalkTo) {
				WalkPos.x = Main.Teo_WalkTo;
			}
		}
		// Vertical bounce: x%0.2 times 5π spans 0 to π, so the y scale rises from 1 to 1.02 and
		// back once every 0.2 units. For negative x the remainder is negative, so the scale dips
		// to 0.98 instead.
		WalkScale.y = Mathf.Sin((WalkPos.x%0.2f)*5.0f*Mathf.PI)*0.02f + 1.0f;
		Main.Teo.transform.localScale = WalkScale;
		// Lifts the position by half the texture height in units times the current y scale, so the
		// stretch grows upward from a fixed base.
		WalkPos.y = Main.Teo.sprite.texture.height/Main.Teo.sprite.pixelsPerUnit*0.5f*WalkScale.y;
		Main.Teo.transform.position = WalkPos;
	}

	/// <summary>
	/// Puts the speech bubble on the side away from the screen's x=0 line: Teo right of 0 puts the
	/// bubble at local x -1, unflipped. The method then runs the face-sprite timer.
	/// </summary>
	public static void Teo_Speak()
	{
		Vector3 Speak_Pos;

		Speak_Pos = Main.Speak.transform.localPosition;
		if (Main.Teo.transform.position.x > 0) {
			Main.Speak.flipX = false;
			Speak_Pos.x = -1.0f;
		} else {
			Main.Speak.flipX = true;
			Speak_Pos.x = 1.0f;
		}
		Main.Speak.transform.localPosition = Speak_Pos;
		Main.Teo_FaceTimer -= Time.deltaTime;
		if (Main.Teo_FaceTimer < 0.0f) {
			if (Main.Teo_isSpeaking) {
				// While speaking, i is 0 or 2, and a 0 becomes 1 one time in five. The chances are
				// 50% for sprite 2, 40% for sprite 0 and 10% for sprite 1, changing every 0.05 to
				// 0.1 seconds.
				int i = Random.Range(0,2)*2;
				if (i == 0 && Random.Range(0,5) == 0) {
					i = 1;
				}
				Main.Teo_Face.sprite = Res.Teo_Face[i];
				Main.Teo_FaceTimer = Random.Range(0.05f,0.1f);
			} else {
				// While silent, FloorToInt of a value in 0 to 1.1 is 1 only when the value reaches
				// 1.0, about one time in eleven. The face is usually sprite 0, briefly sprite 1,
				// changing every 0.1 to 0.3 seconds.
				Main.Teo_Face.sprite = Res.Teo_Face[Mathf.FloorToInt(Random.Range(0f,1.1f))];
				Main.Teo_FaceTimer = Random.Range(0.1f,0.3f);
			}
		}
	}

	/// <summary>
	/// Clamps the scrolling container's y to the range -40 to -1.85 and writes it back, then
	/// updates shop entries.
	/// </summary>
	public static void Shop2()
	{
		Vector3 Items_Pos;

		Items_Pos = Cam.Items.transform.position;
		if (Items_Pos.y > -1.85f) {
			Items_Pos.y = -1.85f;
		}
		if (Items_Pos.y < -40.0f) {
			Items_Pos.y = -40.0f;
		}
		Cam.Items.transform.position = Items_Pos;
		// Only entries within 3.8 units vertically of the container get their texts filled.
		// Entries farther away have all four texts cleared, while their lock and price sprites
		// keep whatever state they last had.
		for (int i = 0;i < Main.Shop_List.Length;i++) {
			if (Mathf.Abs(Main.Shop_List[i].transform.position.y-Cam.Items.transform.position.y) < 3.8f) {
				// Item states: 0 shows the lock, 1 shows the price, 2 shows USE and 3 shows USING.
				// Any other value leaves the lock, price sprite and price text unchanged.
				switch (User.Item[i]) {
				case 0:
					Main.Shop_Lock[i].enabled = true;
					Main.Shop_Price[i].enabled = false;
					Main.Shop_ItemPriceText[i].text = string.Empty;
					break;
				case 1:
					Main.Shop_Lock[i].enabled = false;
					Main.Shop_Price[i].enabled = true;
					Main.Shop_ItemPriceText[i].transform.localPosition = new Vector3(-1.22f,-0.53f,-0.1f);
					Main.Shop_ItemPriceText[i].text = GameData.Shop_ItemPrice[i].ToString();
					break;
				case 2:
					Main.Shop_Lock[i].enabled = false;
					Main.Shop_Price[i].enabled = false;
					Main.Shop_ItemPriceText[i].transform.localPosition = new Vector3(-1.35f,-0.53f,-0.1f);
					Main.Shop_ItemPriceText[i].text = "USE";
					break;
				case 3:
					Main.Shop_Lock[i].enabled = false;
					Main.Shop_Price[i].enabled = false;
					Main.Shop_ItemPriceText[i].transform.localPosition = new Vector3(-1.35f,-0.53f,-0.1f);
					Main.Shop_ItemPriceText[i].text = "USING";
					break;
				}
				Main.Shop_ItemTitle[i].text = TextData.Shop_ItemText[i,User.Language,0];
				Main.Shop_ItemEffect[i].text = TextData.Shop_ItemText[i,User.Language,1];
				Main.Shop_ItemText[i].text = TextData.Shop_ItemText[i,User.Language,2];
			} else {
				Main.Shop_ItemTitle[i].text = string.Empty;
				Main.Shop_ItemEffect[i].text = string.Empty;
				Main.Shop_ItemText[i].text = string.Empty;
				Main.Shop_ItemPriceText[i].text = string.Empty;
			}
		}
	}

	/// <summary>
	/// Handles a tap on item select according to its state. States 0 and 1 open a dialog through
	/// Setup.Shop_Item and push a phase, so Phase(-1) can return to the shop.
	/// </summary>
	public static void Shop_Item(int select)
	{
		switch (User.Item[select]) {
		case 0:
			Setup.Shop_Item(true,true);
			Func.Phase(PhaseType.Shop_Item_Unlock);
			break;
		case 1:
			Setup.Shop_Item(true,false);
			Func.Phase(PhaseType.Shop_Item_Buy);
			break;
		case 2:
			// Equipping moves the item from state 2 to 3 and adds its effect to each stat, clamped
			// to 0..666. It adds its boosts to all six boost slots. Quest.Check runs only on
			// equip.
			User.Item[select] = 3;
			for (int i = 0;i < 5;i++) {
				User.Teo_Param[i] = Mathf.Min(Mathf.Max(User.Teo_Param[i]+GameData.Item_Effect[select,i],0),666);
				User.Teo_ParamBoost[i] += GameData.Item_Boost[select,i];
			}
			User.Teo_ParamBoost[5] += GameData.Item_Boost[select,5];
			Func.RoomItems(true);
			Func.DrawStar(true);
			Quest.Check();
			Func.Shop2();
			break;
		case 3:
			// Unequipping moves the item back to 2 and subtracts the same effect. Item 14 skips
			// the subtraction, so its stat and boost changes stay. Clamping makes the round trip
			// lossy: stat 650 plus 30 clamps to 666, and removing the item leaves 636.
			User.Item[select] = 2;
			if (select != 14) {
				for (int i = 0;i < 5;i++) {
					User.Teo_Param[i] = Mathf.Min(Mathf.Max(User.Teo_Param[i]-GameData.Item_Effect[select,i],0),666);
					User.Teo_ParamBoost[i] -= GameData.Item_Boost[select,i];
				}
				User.Teo_ParamBoost[5] -= GameData.Item_Boost[select,5];
			}
			Func.RoomItems(true);
			Func.DrawStar(true);
			Func.Shop2();
			break;
		}
	}
	
	/// <summary>
	/// Moves each displayed counter toward User.Gem() or User.Gold() by a fixed step per call,
	/// which counts per frame, not per second. Once the remaining gap is smaller than the step's
	/// size, the display snaps to the target and sets the Matched flag, which stops further
	/// updates. Callers must set a step with the right sign and clear the flag. Example: display
	/// 100, target 130, step 20 gives 120 and then 130.
	/// </summary>
	public static void MoneyDisplay()
	{
		if (!Main.GemMatched) {
			if (Mathf.Abs(User.Gem()-Main.GemDisplay) < Mathf.Abs(Main.GemCountScale)) {
				Main.GemMatched = true;
				Main.GemDisplay = User.Gem();
			} else {
				Main.GemDisplay += Main.GemCountScale;
			}
			Main.UI_Gem_Text.text = Main.GemDisplay.ToString();
		}
		if (!Main.GoldMatched) {
			if (Mathf.Abs(User.Gold()-Main.GoldDisplay) < Mathf.Abs(Main.GoldCountScale)) {
				Main.GoldMatched = true;
				Main.GoldDisplay = User.Gold();
			} else {
				Main.GoldDisplay += Main.GoldCountScale;
			}
			Main.UI_Gold_Text.text = Main.GoldDisplay.ToString();
		}
	}

	/// <summary>
	/// For each filled slot whose card is selected and whose x scale is not exactly 1, shrinks the
	/// card's x scale by 2 per second down to 0, about half a second. The slot lifts by
	/// sin(scale*π)*0.3, which peaks at 0.3 when the scale is 0.5 and returns to 0 when the card is
	/// gone.
	/// </summary>
	public static void AnimateCards()
	{
		Vector3 slot;
		Vector3 card;

		for (int i = 0;i < Main.ScheduleCount;i++) {
			if (Main.Card_Selected[Main.Schedule[i]]) {
				if (Main.Schedule_Card[Main.Schedule[i]].transform.localScale.x != 1.0f) {
					card = Main.Schedule_Card[Main.Schedule[i]].transform.localScale;
					card.x -= Time.deltaTime*2;
					if (card.x < 0.0f) {
						card.x = 0.0f;
					}
					Main.Schedule_Card[Main.Schedule[i]].transform.localScale = card;
					slot = Main.Schedule_Slot[i].transform.localPosition;
					slot.y = Mathf.Sin(card.x*Mathf.PI)*0.3f;
					Main.Schedule_Slot[i].transform.localPosition = slot;
				}
			}
		}
	}

	/// <summary>
	/// Appends card index selected to the next schedule slot. It does nothing when the slots are
	/// full (the capacity is Schedule_Slot_Frame.Length) or when the card is already chosen. The
	/// slot sprite comes from the card's type in User.Card.
	/// </summary>
	public static void AddSchedule(int selected)
	{
		if (Main.ScheduleCount == Main.Schedule_Slot_Frame.Length) {
			return;
		}
		if (Main.Card_Selected[selected]) {
			return;
		}
		Main.Schedule[Main.ScheduleCount] = selected;
		Main.Schedule_Slot[Main.ScheduleCount].sprite = Res.Schedule[User.Card[Main.Schedule[Main.ScheduleCount]]];
		// Applies the first frame of shrinking here, so the scale is no longer 1 and AnimateCards
		// starts animating it.
		Main.Schedule_Card[selected].transform.localScale = new Vector3(1-Time.deltaTime*2,1,1);
		Main.Card_Selected[selected] = true;
		Main.ScheduleCount++;
	}
	/// <summary>
	/// Unlike AddSchedule, selected is a slot position here, not a card index. The card in that
	/// slot is restored to full size and unselected, and later slots shift left. Example: Schedule
	/// [4,1,6] with count 3, remove slot 1, gives [4,6,...] with count 2. Slots 0 and 1 are redrawn
	/// and every later slot's sprite is cleared.
	/// </summary>
	public static void RemoveSchedule(int selected)
	{
		if (Main.ScheduleCount <= selected) {
			return;
		}
		Main.Schedule_Card[Main.Schedule[selected]].transform.localScale = Vector3.one;
		Main.Card_Selected[Main.Schedule[selected]] = false;
		for (int i = 0;i < Main.ScheduleCount-1;i++) {
			if (i >= selected) {
				Main.Schedule[i] = Main.Schedule[i+1];
			}
		}
		if (Main.ScheduleCount < Main.C_ScheduleCount) {
			Main.Schedule[Main.ScheduleCount] = 0;
		}
		Main.ScheduleCount--;
		for (int i = 0;i < Main.Schedule_Slot.Length;i++) {
			if (i < Main.ScheduleCount) {
				Main.Schedule_Slot[i].sprite = Res.Schedule[User.Card[Main.Schedule[i]]];
			} else {
				Main.Schedule_Slot[i].sprite = null;
			}
		}
	}

	/// <summary>
	/// Increments Moon_Phase and calls ClassChange before wrapping the value to 0. ClassChange
	/// therefore sees 3 on every third call, which is the case that moves classes up a stage.
	/// </summary>
	public static void SetMoonPhase()
	{
		Color color;

		User.Moon_Phase++;
		ClassChange();
		if (User.Moon_Phase == 3) {
			User.Moon_Phase -= 3;
		}
		// The next moon sprite starts fully transparent. All seven schedule cards return to their
		// home positions at half alpha, so Schedule_Card needs at least seven entries.
		Main.Moon_alpha = 1.0f;
		color = Color.white;
		color.a = 0.0f;
		Main.Moon_Next.sprite = Res.Moon[User.Moon_Phase];
		Main.Moon_Next.color = color;
		color.a = 0.5f;
		for (int i = 0;i < 7;i++) {
			Main.Schedule_Card[i].transform.position = Position.Schedule_Card[i];
			Main.Schedule_Card[i].color = color;
		}
	}

	/// <summary>
	/// Clears the face and speech bubble, then sorts stat indices by stat value, highest first.
	/// Swapping only on a strict less-than keeps ties in index order. Example: stats
	/// [200,450,300,450,100] give param [1,3,2,0,4].
	/// </summary>
	public static void ClassChange()
	{
		Main.Teo_Face.sprite = null;
		Main.Speak.enabled = false;
		Main.Speak_Text.text = string.Empty;
		int[] param = new int[User.Teo_Param.Length];
		for (int i = 0;i < param.Length;i++) {
			param[i] = i;
		}
		for (int i = 0;i < param.Length;i++) {
			for (int j = 1;j < param.Length;j++) {
				if (User.Teo_Param[param[j-1]] < User.Teo_Param[param[j]]) {
					int temp = param[j-1];
					param[j-1] = param[j];
					param[j] = temp;
				}
			}
		}
		// Stage is 0 for class 0, 1 for classes 1 to 6 and 2 for classes 7 and up. It drops by one
		// unless Moon_Phase is 3, so outside phase 3 class 0 stays unchanged while other classes
		// are re-picked using the rules of the stage below.
		int Stage;
		if (User.Teo_Class == 0) {
			Stage = 0;
		} else if (User.Teo_Class < 7) {
			Stage = 1;
		} else {
			Stage = 2;
		}
		if (User.Moon_Phase < 3) {
			Stage--;
		}
		if (Stage < 0) {
			return;
		}
		// Thresholds for the stage-2 rules. Most checks use a strict comparison, but class 8's
		// first rule uses >= Limit_Top.
		int Limit_Low = 100;
		int Limit_Mid = 249;
		int Limit_High = 349;
		int Limit_Top = 499;
		switch (Stage) {
		// Stage 0: if the top stat is under 150 the class becomes 6. Otherwise the top stat's
		// index picks the class: 0 gives 1, 1 gives 2, 2 gives 5, 3 gives 3, 4 gives 4.
		case 0:
			if (User.Teo_Param[param[0]] < 150) {
				User.Teo_Class = 6;
			} else {
				switch (param[0]) {
				case 0:
					User.Teo_Class = 1;
					break;
				case 1:
					User.Teo_Class = 2;
					break;
				case 2:
					User.Teo_Class = 5;
					break;
				case 3:
					User.Teo_Class = 3;
					break;
				case 4:
					User.Teo_Class = 4;
					break;
				}
			}
			break;
		// Stage 1: a top stat under 200 gives 11. A single strong stat gives 7, 8, 10 or 9, but a
		// leading stat 3 always takes the pair table. Otherwise the top two indices pick the
		// class. The pair table is symmetric except that a stat-4 lead over stat 1 or 2 gives 9.
		// With the example param [1,3,...] the result is 16.
		case 1:
			if (User.Teo_Param[param[0]] < 200) {
				User.Teo_Class = 11;
			} else if (User.Teo_Param[param[1]] < 200 && param[0] != 3) {
				switch (param[0]) {
				case 0:
					User.Teo_Class = 7;
					break;
				case 1:
					User.Teo_Class = 8;
					break;
				case 2:
					User.Teo_Class = 10;
					break;
				case 4:
					User.Teo_Class = 9;
					break;
				}
			} else if (param[0] == 0) {
				switch (param[1]) {
				case 1:
					User.Teo_Class = 12;
					break;
				case 2:
					User.Teo_Class = 15;
					break;
				case 3:
					User.Teo_Class = 13;
					break;
				case 4:
					User.Teo_Class = 14;
					break;
				}
			} else if (param[0] == 1) {
				switch (param[1]) {
				case 0:
					User.Teo_Class = 12;
					break;
				case 2:
					User.Teo_Class = 17;
					break;
				case 3:
					User.Teo_Class = 16;
					break;
				case 4:
					User.Teo_Class = 8;
					break;
				}
			} else if (param[0] == 2) {
				switch (param[1]) {
				case 0:
					User.Teo_Class = 15;
					break;
				case 1:
					User.Teo_Class = 17;
					break;
				case 3:
					User.Teo_Class = 19;
					break;
				case 4:
					User.Teo_Class = 10;
					break;
				}
			} else if (param[0] == 3) {
				switch (param[1]) {
				case 0:
					User.Teo_Class = 13;
					break;
				case 1:
					User.Teo_Class = 16;
					break;
				case 2:
					User.Teo_Class = 19;
					break;
				case 4:
					User.Teo_Class = 18;
					break;
				}
			} else {
				switch (param[1]) {
				case 0:
					User.Teo_Class = 14;
					break;
				case 1:
					User.Teo_Class = 9;
					break;
				case 2:
					User.Teo_Class = 9;
					break;
				case 3:
					User.Teo_Class = 18;
					break;
				}
			}
			break;
		// Stage 2: each class from 7 to 19 has its own ordered list of tests, and the first match
		// wins. Class 11 always becomes 20, and classes with no case keep their value. The return
		// afterwards skips the sprite swap below.
		case 2:
			switch (User.Teo_Class) {
			case 7:
				if (User.Teo_Param[1] > User.Teo_Param[2] && User.Teo_Param[1] > User.Teo_Param[3] && User.Teo_Param[1] > User.Teo_Param[4]) {
					User.Teo_Class = 26;
				} else if (User.Teo_Param[2] > User.Teo_Param[1] && User.Teo_Param[2] > User.Teo_Param[3] && User.Teo_Param[2] > User.Teo_Param[4]) {
					User.Teo_Class = 30;
				} else if (User.Teo_Param[3] > User.Teo_Param[1] && User.Teo_Param[3] > User.Teo_Param[2] && User.Teo_Param[3] > User.Teo_Param[4]) {
					User.Teo_Class = 21;
				} else {
					User.Teo_Class = 31;
				}
				break;
			case 8:
				if (User.Teo_Param[0] < Limit_Low && User.Teo_Param[1] >= Limit_Top && User.Teo_Param[2] >= Limit_Top && User.Teo_Param[3] >= Limit_Top && User.Teo_Param[4] >= Limit_Top) {
					User.Teo_Class = 53;
				} else if (User.Teo_Param[1] > Limit_High && User.Teo_Param[2] > Limit_High && User.Teo_Param[4] > Limit_High) {
					User.Teo_Class = 51;
				} else if (User.Teo_Param[1] > User.Teo_Param[2] && User.Teo_Param[1] > User.Teo_Param[3] && User.Teo_Param[1] > User.Teo_Param[4]) {
					if (User.Teo_Param[1] > Limit_Top && User.Teo_Param[4] > Limit_Mid) {
						User.Teo_Class = 47;
					} else if (User.Teo_Param[1] > Limit_Top) {
						User.Teo_Class = 48;
					} else if (User.Teo_Param[1] > Limit_High && User.Teo_Param[3] < Limit_Mid) {
						User.Teo_Class = 45;
					} else if (User.Teo_Param[2] > Limit_High) {
						User.Teo_Class = 33;
					} else {
						User.Teo_Class = 32;
					}
				} else {
					User.Teo_Class = 33;
				}
				break;
			case 9:
				if (User.Teo_Param[0] < Limit_Low && User.Teo_Param[1] > Limit_Top && User.Teo_Param[2] > Limit_Top && User.Teo_Param[3] > Limit_Top && User.Teo_Param[4] > Limit_Top) {
					User.Teo_Class = 53;
				} else if (User.Teo_Param[1] > Limit_High && User.Teo_Param[2] > Limit_High && User.Teo_Param[4] > Limit_High) {
					User.Teo_Class = 51;
				} else if (User.Teo_Param[0] > Limit_Mid && User.Teo_Param[1] < Limit_Mid && User.Teo_Param[4] > Limit_High) {
					User.Teo_Class = 42;
				} else if (User.Teo_Param[0] < Limit_Mid && User.Teo_Param[3] > Limit_High && User.Teo_Param[4] > Limit_High) {
					User.Teo_Class = 41;
				} else if (User.Teo_Param[2] > User.Teo_Param[1] && User.Teo_Param[2] > Limit_Mid && User.Teo_Param[4] > Limit_High) {
					User.Teo_Class = 39;
				} else if (User.Teo_Param[1] > Limit_Mid && User.Teo_Param[4] > Limit_High) {
					User.Teo_Class = 38;
				} else {
					User.Teo_Class = 37;
				}
				break;
			case 10:
				if (User.Teo_Param[0] < Limit_Low && User.Teo_Param[1] > Limit_Top && User.Teo_Param[2] > Limit_Top && User.Teo_Param[3] > Limit_Top && User.Teo_Param[4] > Limit_Top) {
					User.Teo_Class = 53;
				} else if (User.Teo_Param[1] > Limit_High && User.Teo_Param[2] > Limit_High && User.Teo_Param[4] > Limit_High) {
					User.Teo_Class = 51;
				} else if (User.Teo_Param[2] > Limit_High && User.Teo_Param[4] > Limit_High) {
					User.Teo_Class = 36;
				} else if (User.Teo_Param[2] > Limit_High) {
					User.Teo_Class = 35;
				} else if (User.Teo_Param[1] > Limit_Mid && User.Teo_Param[2] > Limit_High) {
					User.Teo_Class = 33;
				} else {
					User.Teo_Class = 34;
				}
				break;
			case 11:
				User.Teo_Class = 20;
				break;
			case 12:
				if (User.Teo_Param[0] == 666 && User.Teo_Param[1] == 666 && User.Teo_Param[2] == 666 && User.Teo_Param[3] == 666 && User.Teo_Param[4] == 666) {
					User.Teo_Class = 55;
				} else if (User.Teo_Param[0] < Limit_Low && User.Teo_Param[1] > Limit_Top && User.Teo_Param[2] > Limit_Top && User.Teo_Param[3] > Limit_Top && User.Teo_Param[4] > Limit_Top) {
					User.Teo_Class = 53;
				} else if (User.Teo_Param[1] > Limit_Top && User.Teo_Param[2] > Limit_Top && User.Teo_Param[3] > Limit_Top && User.Teo_Param[4] > Limit_Top) {
					User.Teo_Class = 52;
				} else if (User.Teo_Param[0] > Limit_High && User.Teo_Param[1] > Limit_High && User.Teo_Param[2] > Limit_High && User.Teo_Param[4] > Limit_High) {
					User.Teo_Class = 50;
				} else if (User.Teo_Param[1] > Limit_High && User.Teo_Param[2] > Limit_High && User.Teo_Param[4] > Limit_High) {
					User.Teo_Class = 51;
				} else if (User.Teo_Param[0] > Limit_High && User.Teo_Param[1] > Limit_High && User.Teo_Param[3] > Limit_High) {
					User.Teo_Class = 49;
				} else if (User.Teo_Param[1] > Limit_High && User.Teo_Param[4] > Limit_Mid) {
					User.Teo_Class = 47;
				} else if (User.Teo_Param[0] > Limit_High && User.Teo_Param[1] > Limit_Top) {
					User.Teo_Class = 46;
				} else if (User.Teo_Param[1] > Limit_High && User.Teo_Param[3] < Limit_Mid) {
					User.Teo_Class = 45;
				} else if (User.Teo_Param[0] > Limit_High && User.Teo_Param[1] > Limit_Mid && User.Teo_Param[4] > Limit_High) {
					User.Teo_Class = 44;
				} else if (User.Teo_Param[1] > Limit_High) {
					User.Teo_Class = 32;
				} else if (User.Teo_Param[0] > Limit_Mid && User.Teo_Param[1] > Limit_Mid && User.Teo_Param[3] > Limit_Mid) {
					User.Teo_Class = 28;
				} else {
					User.Teo_Class = 22;
				}
				break;
			case 13:
				if (User.Teo_Param[0] == 666 && User.Teo_Param[1] == 666 && User.Teo_Param[2] == 666 && User.Teo_Param[3] == 666 && User.Teo_Param[4] == 666) {
					User.Teo_Class = 55;
				} else if (User.Teo_Param[0] < Limit_Low && User.Teo_Param[1] > Limit_Top && User.Teo_Param[2] > Limit_Top && User.Teo_Param[3] > Limit_Top && User.Teo_Param[4] > Limit_Top) {
					User.Teo_Class = 53;
				} else if (User.Teo_Param[1] > Limit_Top && User.Teo_Param[2] > Limit_Top && User.Teo_Param[3] > Limit_Top && User.Teo_Param[4] > Limit_Top) {
					User.Teo_Class = 52;
				} else if (User.Teo_Param[0] > Limit_High && User.Teo_Param[1] > Limit_High && User.Teo_Param[3] > Limit_High) {
					User.Teo_Class = 49;
				} else if (User.Teo_Param[0] > Limit_High && User.Teo_Param[2] > Limit_High && User.Teo_Param[3] > Limit_High) {
					User.Teo_Class = 40;
				} else if (User.Teo_Param[0] > Limit_High && User.Teo_Param[3] > Limit_High && User.Teo_Param[4] > Limit_High) {
					User.Teo_Class = 43;
				} else if (User.Teo_Param[0] > Limit_Mid && User.Teo_Param[3] > Limit_High) {
					User.Teo_Class = 29;
				} else if (User.Teo_Param[0] > Limit_Mid && User.Teo_Param[1] > Limit_Mid && User.Teo_Param[3] > Limit_Mid) {
					User.Teo_Class = 28;
				} else if (User.Teo_Param[0] > Limit_Mid && User.Teo_Param[3] > Limit_Mid) {
					User.Teo_Class = 26;
				} else if (User.Teo_Param[0] > Limit_Low && User.Teo_Param[3] > Limit_Mid) {
					User.Teo_Class = 21;
				} else {
					User.Teo_Class = 30;
				}
				break;
			case 14:
				if (User.Teo_Param[0] == 666 && User.Teo_Param[1] == 666 && User.Teo_Param[2] == 666 && User.Teo_Param[3] == 666 && User.Teo_Param[4] == 666) {
					User.Teo_Class = 55;
				} else if (User.Teo_Param[0] < Limit_Low && User.Teo_Param[1] > Limit_Top && User.Teo_Param[2] > Limit_Top && User.Teo_Param[3] > Limit_Top && User.Teo_Param[4] > Limit_Top) {
					User.Teo_Class = 53;
				} else if (User.Teo_Param[1] > Limit_Top && User.Teo_Param[2] > Limit_Top && User.Teo_Param[3] > Limit_Top && User.Teo_Param[4] > Limit_Top) {
					User.Teo_Class = 52;
				} else if (User.Teo_Param[0] > Limit_High && User.Teo_Param[1] > Limit_High && User.Teo_Param[2] > Limit_High && User.Teo_Param[4] > Limit_High) {
					User.Teo_Class = 50;
				} else if (User.Teo_Param[1] > Limit_High && User.Teo_Param[2] > Limit_High && User.Teo_Param[4] > Limit_High) {
					User.Teo_Class = 51;
				} else if (User.Teo_Param[0] > Limit_High && User.Teo_Param[3] > Limit_High && User.Teo_Param[4] > Limit_High) {
					User.Teo_Class = 43;
				} else if (User.Teo_Param[0] > Limit_High && User.Teo_Param[1] > Limit_Mid && User.Teo_Param[4] > Limit_High) {
					User.Teo_Class = 44;
				} else if (User.Teo_Param[1] < Limit_Mid && User.Teo_Param[4] > Limit_High) {
					User.Teo_Class = 42;
				} else if (User.Teo_Param[2] > User.Teo_Param[1] && User.Teo_Param[2] > Limit_Mid && User.Teo_Param[4] > Limit_High) {
					User.Teo_Class = 39;
				} else if (User.Teo_Param[4] > Limit_High) {
					User.Teo_Class = 37;
				} else {
					User.Teo_Class = 31;
				}
				break;
			case 15:
				if (User.Teo_Param[0] == 666 && User.Teo_Param[1] == 666 && User.Teo_Param[2] == 666 && User.Teo_Param[3] == 666 && User.Teo_Param[4] == 666) {
					User.Teo_Class = 55;
				} else if (User.Teo_Param[0] < Limit_Low && User.Teo_Param[1] > Limit_Top && User.Teo_Param[2] > Limit_Top && User.Teo_Param[3] > Limit_Top && User.Teo_Param[4] > Limit_Top) {
					User.Teo_Class = 53;
				} else if (User.Teo_Param[1] > Limit_Top && User.Teo_Param[2] > Limit_Top && User.Teo_Param[3] > Limit_Top && User.Teo_Param[4] > Limit_Top) {
					User.Teo_Class = 52;
				} else if (User.Teo_Param[0] > Limit_High && User.Teo_Param[1] > Limit_High && User.Teo_Param[2] > Limit_High && User.Teo_Param[4] > Limit_High) {
					User.Teo_Class = 50;
				} else if (User.Teo_Param[1] > Limit_High && User.Teo_Param[2] > Limit_High && User.Teo_Param[4] > Limit_High) {
					User.Teo_Class = 51;
				} else if (User.Teo_Param[0] > Limit_High && User.Teo_Param[2] > Limit_High && User.Teo_Param[3] > Limit_High) {
					User.Teo_Class = 40;
				} else if (User.Teo_Param[2] > Limit_High) {
					User.Teo_Class = 35;
				} else {
					User.Teo_Class = 34;
				}
				break;
			case 16:
				if (User.Teo_Param[0] == 666 && User.Teo_Param[1] == 666 && User.Teo_Param[2] == 666 && User.Teo_Param[3] == 666 && User.Teo_Param[4] == 666) {
					User.Teo_Class = 55;
				} else if (User.Teo_Param[0] < Limit_Low && User.Teo_Param[1] > Limit_Top && User.Teo_Param[2] > Limit_Top && User.Teo_Param[3] > Limit_Top && User.Teo_Param[4] > Limit_Top) {
					User.Teo_Class = 53;
				} else if (User.Teo_Param[1] > Limit_Top && User.Teo_Param[2] > Limit_Top && User.Teo_Param[3] > Limit_Top && User.Teo_Param[4] > Limit_Top) {
					User.Teo_Class = 52;
				} else if (User.Teo_Param[0] > Limit_High && User.Teo_Param[1] > Limit_High && User.Teo_Param[3] > Limit_High) {
					User.Teo_Class = 49;
				} else if (User.Teo_Param[1] > Limit_High && User.Teo_Param[4] > Limit_Mid) {
					User.Teo_Class = 47;
				} else if (User.Teo_Param[0] < Limit_Low && User.Teo_Param[3] > Limit_Mid) {
					User.Teo_Class = 25;
				} else if (User.Teo_Param[0] > Limit_Mid && User.Teo_Param[1] > Limit_Mid && User.Teo_Param[3] > Limit_Mid) {
					User.Teo_Class = 28;
				} else if (User.Teo_Param[1] > Limit_Mid && User.Teo_Param[3] > Limit_Mid) {
					User.Teo_Class = 27;
				} else if (User.Teo_Param[0] < Limit_Mid && User.Teo_Param[3] > Limit_Mid) {
					User.Teo_Class = 23;
				} else {
					User.Teo_Class = 22;
				}
				break;
			case 17:
				if (User.Teo_Param[0] == 666 && User.Teo_Param[1] == 666 && User.Teo_Param[2] == 666 && User.Teo_Param[3] == 666 && User.Teo_Param[4] == 666) {
					User.Teo_Class = 55;
				} else if (User.Teo_Param[0] < Limit_Low && User.Teo_Param[1] > Limit_Top && User.Teo_Param[2] > Limit_Top && User.Teo_Param[3] > Limit_Top && User.Teo_Param[4] > Limit_Top) {
					User.Teo_Class = 53;
				} else if (User.Teo_Param[1] > Limit_Top && User.Teo_Param[2] > Limit_Top && User.Teo_Param[3] > Limit_Top && User.Teo_Param[4] > Limit_Top) {
					User.Teo_Class = 52;
				} else if (User.Teo_Param[0] > Limit_High && User.Teo_Param[1] > Limit_High && User.Teo_Param[2] > Limit_High && User.Teo_Param[4] > Limit_High) {
					User.Teo_Class = 50;
				} else if (User.Teo_Param[1] > Limit_High && User.Teo_Param[2] > Limit_High && User.Teo_Param[4] > Limit_High) {
					User.Teo_Class = 51;
				} else if (User.Teo_Param[1] > Limit_High && User.Teo_Param[4] > Limit_Mid) {
					User.Teo_Class = 47;
				} else if (User.Teo_Param[0] > Limit_High && User.Teo_Param[1] > Limit_Top) {
					User.Teo_Class = 46;
				} else if (User.Teo_Param[1] > Limit_Top) {
					User.Teo_Class = 48;
				} else if (User.Teo_Param[1] > Limit_High && User.Teo_Param[3] < Limit_Mid) {
					User.Teo_Class = 45;
				} else if (User.Teo_Param[2] > Limit_High && User.Teo_Param[3] > Limit_High) {
					User.Teo_Class = 33;
				} else if (User.Teo_Param[0] > Limit_Mid && User.Teo_Param[1] > Limit_Mid) {
					User.Teo_Class = 22;
				} else {
					User.Teo_Class = 32;
				}
				break;
			case 18:
				if (User.Teo_Param[0] == 666 && User.Teo_Param[1] == 666 && User.Teo_Param[2] == 666 && User.Teo_Param[3] == 666 && User.Teo_Param[4] == 666) {
					User.Teo_Class = 55;
				} else if (User.Teo_Param[0] < Limit_Low && User.Teo_Param[1] > Limit_Top && User.Teo_Param[2] > Limit_Top && User.Teo_Param[3] > Limit_Top && User.Teo_Param[4] > Limit_Top) {
					User.Teo_Class = 53;
				} else if (User.Teo_Param[1] > Limit_Top && User.Teo_Param[2] > Limit_Top && User.Teo_Param[3] > Limit_Top && User.Teo_Param[4] > Limit_Top) {
					User.Teo_Class = 52;
				} else if (User.Teo_Param[0] > Limit_High && User.Teo_Param[3] > Limit_High && User.Teo_Param[4] > Limit_High) {
					User.Teo_Class = 43;
				} else if (User.Teo_Param[0] < Limit_Mid && User.Teo_Param[3] > Limit_High && User.Teo_Param[4] > Limit_High) {
					User.Teo_Class = 41;
				} else if (User.Teo_Param[1] < Limit_Mid && User.Teo_Param[4] > Limit_High) {
					User.Teo_Class = 42;
				} else if (User.Teo_Param[0] > Limit_Mid && User.Teo_Param[3] > Limit_Mid) {
					User.Teo_Class = 26;
				} else if (User.Teo_Param[0] < Limit_Low && User.Teo_Param[3] > Limit_Mid) {
					User.Teo_Class = 25;
				} else {
					User.Teo_Class = 23;
				}
				break;
			case 19:
				if (User.Teo_Param[0] == 666 && User.Teo_Param[1] == 666 && User.Teo_Param[2] == 666 && User.Teo_Param[3] == 666 && User.Teo_Param[4] == 666) {
					User.Teo_Class = 55;
				} else if (User.Teo_Param[0] < Limit_Low && User.Teo_Param[1] > Limit_Top && User.Teo_Param[2] > Limit_Top && User.Teo_Param[3] > Limit_Top && User.Teo_Param[4] > Limit_Top) {
					User.Teo_Class = 53;
				} else if (User.Teo_Param[1] > Limit_Top && User.Teo_Param[2] > Limit_Top && User.Teo_Param[3] > Limit_Top && User.Teo_Param[4] > Limit_Top) {
					User.Teo_Class = 52;
				} else if (User.Teo_Param[0] > Limit_High && User.Teo_Param[2] > Limit_High && User.Teo_Param[3] > Limit_High) {
					User.Teo_Class = 40;
				} else if (User.Teo_Param[2] > Limit_High) {
					User.Teo_Class = 35;
				} else if (User.Teo_Param[0] > Limit_Mid && User.Teo_Param[3] > Limit_Mid) {
					User.Teo_Class = 26;
				} else if (User.Teo_Param[0] < Limit_Low && User.Teo_Param[3] > Limit_Mid) {
					User.Teo_Class = 25;
				} else {
					User.Teo_Class = 24;
				}
				break;
			}
			return;
		}
		// Runs for stages 0 and 1. If the class differs from Res.Teo_FaceNo, the new body sprite
		// is loaded fully transparent into Teo_Next, walking, speaking, winking and the face are
		// stopped, and Res.ChangeTeo is called. Otherwise Teo_Next is cleared.
		if (Res.Teo_FaceNo != User.Teo_Class) {
			Color color;

			color = Color.white;
			color.a = 0.0f;
			Main.Teo_Next.sprite = Res.Teo[User.Teo_Class];
			Main.Teo_Next.color = color;
			Main.Teo_isSpeaking = false;
			Main.Teo_isWalking = false;
			Main.Teo_isWinking = false;
			Main.Teo_Face.enabled = false;
			Res.ChangeTeo(User.Teo_Class);
		} else {
			Main.Teo_Next.sprite = null;
		}
	}

	/// <summary>
	/// Refills the cards from index C_ScheduleCount onward. Each draw takes rand in 0..99 and picks
	/// the first column whose Class_Card threshold exceeds it. Example: a row [30,60,100] with rand
	/// 45 picks card type 1. The last card always uses row 0. If no threshold exceeds rand, the
	/// card keeps its previous type.
	/// </summary>
	public static void AddCard()
	{
		int rand;
		int class_id;
		
		for (int i = Main.C_ScheduleCount;i < Main.Schedule_Card.Length;i++) {
			rand = Random.Range(0,100);
			if (i != Main.Schedule_Card.Length-1) {
				class_id = User.Teo_Class;
			} else {
				class_id = 0;
			}
			for (int j = 0;j < GameData.Class_Card.GetLength(1);j++) {
				if (rand < GameData.Class_Card[class_id,j]) {
					User.Card[i] = j;
					break;
				}
			}
			Main.Schedule_Card[i].sprite = Res.Schedule[User.Card[i]];
			Main.Schedule_Card[i].color = Color.white;
			// New cards start at scale zero, so they are invisible until something scales them up.
			Main.Schedule_Card[i].transform.localScale = Vector3.zero;
		}
	}

	/// <summary>
	/// Converts each Schedule entry in place from a card index to that card's type. Calling it
	/// twice would look up types as if they were indices. It then dims the slots, clears the card
	/// sprites and empties the count.
	/// </summary>
	public static void InitScheduleAnim()
	{
		Color color;

		color = Color.white;
		color.a = 0.5f;
		for (int i = 0;i < Main.Schedule_Slot.Length;i++) {
			Main.Schedule[i] = User.Card[Main.Schedule[i]];
		}
		for (int i = 0;i < Main.Schedule_Slot.Length;i++) {
			Main.Schedule_Slot[i].color = color;
		}
		for (int i = 0;i < Main.Schedule_Card.Length;i++) {
			Main.Schedule_Card[i].sprite = null;
			Main.Schedule_Card[i].transform.localScale = Vector3.one;
		}
		Main.ScheduleCount = 0;
	}

	/// <summary>
	/// Holds the previous slot at half alpha and blinks the slot at ScheduleCount: white in the
	/// first half of each second of ActAnimation.timer_anim, half alpha in the second half.
	/// ScheduleCount must be below the number of slots.
	/// </summary>
	public static void BlinkSchedule()
	{
		Color color;

		color = Color.white;
		color.a = 0.5f;
		if (Main.ScheduleCount > 0) {
			Main.Schedule_Slot[Main.ScheduleCount-1].color = color;
		}
		if (ActAnimation.timer_anim%1.0f < 0.5f) {
			Main.Schedule_Slot[Main.ScheduleCount].color = Color.white;
		} else {
			Main.Schedule_Slot[Main.ScheduleCount].color = color;
		}
	}

	/// <summary>
	/// Noti_timer counts down from 4. During the last 0.4 seconds the anchors alternate between -5
	/// and +5 degrees every 0.1 seconds, and at zero they reset to 0 degrees. Adding 4 instead of
	/// assigning it carries any overshoot into the next 4-second cycle.
	/// </summary>
	public static void Notification()
	{
		Noti_timer -= Time.deltaTime;
		if (Noti_timer < 0.0f) {
			Main.Noti_Anchor.transform.eulerAngles = Vector3.zero;
			// Quest anchors are rotated only after Setup.Init_Quest is set.
			if (Setup.Init_Quest) {
				for (int i = 0;i < Quest.Count;i++) {
					Main.Quest_Noti_Anchor[i].transform.eulerAngles = Vector3.zero;
				}
			}
			Main.Pencil_Anchor.transform.eulerAngles = Vector3.zero;
			Noti_timer += 4.0f;
		} else if (Noti_timer < 0.1f) {
			Main.Noti_Anchor.transform.eulerAngles = new Vector3(0.0f,0.0f,5.0f);
			if (Setup.Init_Quest) {
				for (int i = 0;i < Quest.Count;i++) {
					Main.Quest_Noti_Anchor[i].transform.eulerAngles = new Vector3(0.0f,0.0f,5.0f);
				}
			}
			Main.Pencil_Anchor.transform.eulerAngles = new Vector3(0.0f,0.0f,5.0f);
		} else if (Noti_timer < 0.2f) {
			Main.Noti_Anchor.transform.eulerAngles = new Vector3(0.0f,0.0f,-5.0f);
			if (Setup.Init_Quest) {
				for (int i = 0;i < Quest.Count;i++) {
					Main.Quest_Noti_Anchor[i].transform.eulerAngles = new Vector3(0.0f,0.0f,-5.0f);
				}
			}
			Main.Pencil_Anchor.transform.eulerAngles = new Vector3(0.0f,0.0f,-5.0f);
		} else if (Noti_timer < 0.3f) {
			Main.Noti_Anchor.transform.eulerAngles = new Vector3(0.0f,0.0f,5.0f);
			if (Setup.Init_Quest) {
				for (int i = 0;i < Quest.Count;i++) {
					Main.Quest_Noti_Anchor[i].transform.eulerAngles = new Vector3(0.0f,0.0f,5.0f);
				}
			}
			Main.Pencil_Anchor.transform.eulerAngles = new Vector3(0.0f,0.0f,5.0f);
		} else if (Noti_timer < 0.4f) {
			Main.Noti_Anchor.transform.eulerAngles = new Vector3(0.0f,0.0f,-5.0f);
			if (Setup.Init_Quest) {
				for (int i = 0;i < Quest.Count;i++) {
					Main.Quest_Noti_Anchor[i].transform.eulerAngles = new Vector3(0.0f,0.0f,-5.0f);
				}
			}
			Main.Pencil_Anchor.transform.eulerAngles = new Vector3(0.0f,0.0f,-5.0f);
		}
	}

	/// <summary>
	/// Drifts the gallery background 0.5 right and 0.3 down per second. Each time a coordinate
	/// passes 1.64 or -2.93 it jumps back by that same amount, so the motion repeats.
	/// </summary>
	public static void Ending_BG()
	{
		Vector3 pos;
		
		pos = Main.BG_Gallery.transform.position;
		pos.x += Time.deltaTime*0.5f;
		pos.y -= Time.deltaTime*0.3f;
		if (pos.x > 1.64f) {
			pos.x -= 1.64f;
		}
		if (pos.y < -2.93f) {
			pos.y += 2.93f;
		}
		Main.BG_Gallery.transform.position = pos;
	}
	
	/// <summary>
	/// scroll is the camera x times 2, measured in card indices. Cards one or more indices behind
	/// it stack at i*0.5-2.8, turned to -90 degrees, with later cards drawn over earlier ones.
	/// Cards one or more ahead stack on the right, turned to 90 degrees, in reverse order. Cards
	/// within one index turn in between, on top. Example: at scroll 3.4, card 3 sits at x 0.38
	/// turned -36 degrees and card 4 at x 3.68 turned 54 degrees.
	/// </summary>
	public static void Ending_CardPos()
	{
		float scroll;
		Vector3 pos;
		Vector3 angle;
		
		scroll = Cam.Cards.transform.position.x*2.0f;
		pos = new Vector3(0.0f,0.0f,5.0f);
		angle = Vector3.zero;
		for (int i = 0;i < Main.Ending_Card.Length;i++) {
			if (i <= scroll-1) {
				pos.x = i*0.5f - 2.8f;
				angle.y = -90;
				Main.Ending_Card[i].sortingOrder = i*2;
				// Each title canvas sorts one above its own card.
				Main.Ending_Title[i].GetComponent<Canvas>().sortingOrder = i*2+1;
			} else if (i >= scroll+1) {
				pos.x = i*0.5f + 2.8f;
				angle.y = 90;		
				Main.Ending_Card[i].sortingOrder = 99-i*2;
				Main.Ending_Title[i].GetComponent<Canvas>().sortingOrder = 99-i*2+1;
			} else if (i < scroll) {
				pos.x = scroll*0.5f - (scroll-i)*3.3f;
				angle.y = -(scroll-i)*90;
				Main.Ending_Card[i].sortingOrder = 100;
				Main.Ending_Title[i].GetComponent<Canvas>().sortingOrder = 100+1;
			} else {
				pos.x = scroll*0.5f + (i-scroll)*3.3f;
				angle.y = (i-scroll)*90;
				Main.Ending_Card[i].sortingOrder = 100;
				Main.Ending_Title[i].GetComponent<Canvas>().sortingOrder = 100+1;
			}
			// Keeps each card's own z. Only x and the y rotation change.
			pos.z = Main.Ending_Card[i].transform.position.z;
			Main.Ending_Card[i].transform.position = pos;
			Main.Ending_Card[i].transform.eulerAngles = angle;
		}
	}
}
