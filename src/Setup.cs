using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Static-only helper; the state it keeps is the init flags here, and everything it builds lives in
/// static fields of Main, ActAnimation, Phases, IO and Cam.
/// </summary>
class Setup {
	/// <summary>
	/// Each flag turns true once its screen's objects have been built. If one is set back to false,
	/// the next call builds a second set of GameObjects and repoints the fields to them, and the
	/// first set stays in the scene.
	/// </summary>
	public static bool
		Init_Settings	= false,
		Init_Game		= false,
		Init_Shop		= false,
		Init_Quest		= false,
		init_Shop_Item	= false,
		init_Ending		= false;



	/// <summary>
	/// On the first call it creates Body_Title on the title layer, two sound sources and the title
	/// sprites. Every call then places those sprites and swaps which camera is active, so Show true
	/// means the title camera draws and the main camera does not.
	/// </summary>
	public static void Title(bool Show) {
		if (!Init_Title) {
			Main.Body_Title	= new GameObject();
			Main.Body_Title.layer = Layer.Title;
			
			//Sound
			Set(ref Main.SFX_DingDong,	Main.Body_Title, Res.SFX_DingDong);
			// Volume is copied from User.volume_SFX only here, at creation; later calls to Title
			// do not refresh it.
			Main.SFX_DingDong.volume = User.volume_SFX;
			Set(ref Main.SFX_Click,		Main.Body_Title, Res.SFX_Click);
			Main.SFX_Click.volume = User.volume_SFX;

			//Title
			Set(ref Main.Title,				Res.Title,			ref Main.Body_Title);
			// This overload copies Body_Title's layer onto each sprite, so they render with the
			// title camera.
			Set(ref Main.TouchStart,		Res.TouchStart,		ref Main.Body_Title);
			Set(ref Main.Button_Settings,	Res.Button_Settings,ref Main.Body_Title);
			// Setting name on the collider component renames its GameObject, so a hit on this
			// button can be told apart by the name "Settings".
			Main.Button_Settings.gameObject.AddComponent<PolygonCollider2D>().name = "Settings";
			
			// The flag is set before the IAP object is made; the IAP holder is created at most
			// once, and only while Phases.Body_IAP is still null.
			Init_Title = true;

			if (Phases.Body_IAP == null) {
				Phases.Body_IAP = new GameObject();
				Phases.Body_IAP.AddComponent<IAP>();
			}
		}

		//Title
		Main.Title.transform.position			= new Vector3 (0.0f,  0.0f, 1.0f);
		// Positions are reapplied on every call, not only at creation, so anything that moved
		// these sprites is undone here.
		Main.TouchStart.transform.position		= new Vector3 (0.0f, -3.4f, 0.0f);
		Main.Button_Settings.transform.position	= new Vector3 (-2.1f, -4.3f, 0.0f);
		// With Show false the settings button stays visible but cannot be hit.
		Main.Button_Settings.GetComponent<PolygonCollider2D>().enabled = Show;
		
		// Exactly one of the two cameras is left enabled, chosen by Show.
		Cam.Title.enabled		= Show;
		Cam.Main.enabled		= !Show;
		
		//controller
		IO.Cam = Cam.Title;
		// Each call to Title resets the phase timer to zero, whether it shows or hides the title.
		Phases.timer			=  0.0f;
	}

	/// <summary>
	/// Builds the settings dialog once, then puts it on the layer of whichever camera IO.Cam holds,
	/// so it appears over the title or over the room. IO.Cam must already be set, which Title and
	/// Game both do.
	/// </summary>
	public static void Settings(bool Show) {
		Color c = Color.white;
		LayerMask layer = IO.Cam.gameObject.layer;

		if (!Init_Settings) {
			// Dialog, screen_black and Dialog_Text are shared with Game, which has the same null
			// check; whichever of the two runs first creates them.
			if (Main.Dialog == null) {
				Set(ref Main.screen_black,	Res.black);
				Set(ref Main.Dialog,		Res.Dialog);
				// Sliced mode lets Dialog.size stretch the panel without scaling its borders; each
				// screen sets its own size.
				Main.Dialog.drawMode = SpriteDrawMode.Sliced;
				Set(ref Main.Dialog_Text);
			}

			Set(ref Main.setting_Music,	Res.setting_Music);
			Set(ref Main.checkbox_Music);
			// The checkbox gets a fixed 1 by 1 box collider because it has no sprite yet; the
			// sprite is chosen on every call below.
			Main.checkbox_Music.gameObject.AddComponent<BoxCollider2D>().size = new Vector2(1.0f, 1.0f);
			Main.checkbox_Music.name = "checkbox_Music";
			Set(ref Main.setting_SFX,	Res.setting_SFX);
			Set(ref Main.checkbox_SFX);
			Main.checkbox_SFX.gameObject.AddComponent<BoxCollider2D>().size = new Vector2(1.0f, 1.0f);
			Main.checkbox_SFX.name = "checkbox_SFX";

			Set(ref Main.setting_Prologue,	Res.setting_Prologue);
			// The text buttons get polygon colliders and names such as "Prologue" and "Gallery",
			// which is how a hit on each one is identified.
			Main.setting_Prologue.gameObject.AddComponent<PolygonCollider2D>().autoTiling = true;
			Main.setting_Prologue.name = "Prologue";

			Set(ref Main.setting_Gallery,	Res.setting_Gallery);
			Main.setting_Gallery.gameObject.AddComponent<PolygonCollider2D>().autoTiling = true;
			Main.setting_Gallery.name = "Gallery";

			Set(ref Main.Button_Credits,	Res.Button_Credits);
			Main.Button_Credits.gameObject.AddComponent<PolygonCollider2D>().autoTiling = true;
			Main.Button_Credits.name = "Credits";

			Set(ref Main.Button_MoreGames,	Res.Button_MoreGames);
			Main.Button_MoreGames.gameObject.AddComponent<PolygonCollider2D>().autoTiling = true;
			Main.Button_MoreGames.name = "MoreGames";
			
			// Only the creation block is skipped on later calls; everything below runs every time.
			Init_Settings = true;
		}
		
		// Casting the mask to int compares the raw layer index from the camera's GameObject with
		// the Layer constant.
		if ((int)layer == Layer.Title) {
			// On the title layer only the Settings and MoreGames colliders are switched, to the
			// opposite of Show, so the title button cannot be hit again while the dialog is open.
			Main.Button_Settings.GetComponent<PolygonCollider2D>().enabled = !Show;
			Main.Button_MoreGames.GetComponent<PolygonCollider2D>().enabled = !Show;
		}
		else if ((int)layer == Layer.Main) {
			// On the main layer every room hit area is switched off while the dialog is open and
			// back on when it closes.
			Game_Collider (!Show);
		}

		// Depth order: the overlay sits at z -1, the panel at -2 and the controls and text at -3,
		// so each lies in front of the one before. The 10 by 10 scale lets the black sprite cover
		// the view.
		Main.screen_black.transform.position			= new Vector3(0.0f, 0.0f, -1.0f);
		Main.screen_black.transform.localScale			= new Vector3(10.0f, 10.0f, 1.0f);
		c.a = 0.5f;
		Main.screen_black.color = c;
		// The layer is set again on every call because Star, Show_Teo and Anim move this shared
		// overlay to the main layer.
		Main.screen_black.gameObject.layer				= (int)layer;
		Main.screen_black.enabled						= Show;

		Main.Dialog.transform.position					= new Vector3(0.0f, 0.0f, -2.0f);
		Main.Dialog.size								= new Vector2(4.0f, 5.4f);
		Main.Dialog.gameObject.layer					= (int)layer;
		Main.Dialog.enabled								= Show;

		Main.setting_Music.transform.position			= new Vector3(-0.7f,  0.9f, -3.0f);
		Main.setting_Music.gameObject.layer				= (int)layer;
		Main.setting_Music.enabled						= Show;
		Main.checkbox_Music.transform.position			= new Vector3(1.0f,  0.9f, -3.0f);
		// The checkbox shows yes only when the volume is exactly 1.0; any other value, such as 0
		// or 0.5, shows no.
		if (User.volume_Music == 1.0f)	Main.checkbox_Music.sprite = Res.checkbox_yes;
		else							Main.checkbox_Music.sprite = Res.checkbox_no;
		Main.checkbox_Music.gameObject.layer				= (int)layer;
		Main.checkbox_Music.enabled						= Show;
		// The box collider follows Show, so hidden checkboxes cannot be toggled.
		Main.checkbox_Music.GetComponent<BoxCollider2D>().enabled = Show;

		Main.setting_SFX.transform.position				= new Vector3(-0.7f,  0.05f, -3.0f);
		Main.setting_SFX.gameObject.layer				= (int)layer;
		Main.setting_SFX.enabled						= Show;
		Main.checkbox_SFX.transform.position			= new Vector3(1.0f,  0.05f, -3.0f);
		if (User.volume_SFX == 1.0f)	Main.checkbox_SFX.sprite = Res.checkbox_yes;
		else							Main.checkbox_SFX.sprite = Res.checkbox_no;
		Main.checkbox_SFX.gameObject.layer				= (int)layer;
		Main.checkbox_SFX.enabled						= Show;
		Main.checkbox_SFX.GetComponent<BoxCollider2D>().enabled = Show;

		Main.setting_Prologue.transform.position		= new Vector3(0.85f, -0.95f, -3.0f);
		Main.setting_Prologue.gameObject.layer			= (int)layer;
		Main.setting_Prologue.enabled					= Show;
		// The Prologue and Gallery buttons show, hide and take hits together with the dialog.
		Main.setting_Prologue.GetComponent<PolygonCollider2D>().enabled	= Show;
		Main.setting_Gallery.transform.position			= new Vector3(-0.85f, -0.95f, -3.0f);
		Main.setting_Gallery.gameObject.layer			= (int)layer;
		Main.setting_Gallery.enabled					= Show;
		Main.setting_Gallery.GetComponent<PolygonCollider2D>().enabled	= Show;

		Main.Button_Credits.transform.position			= new Vector3(-0.85f, -1.95f, -3.0f);
		Main.Button_Credits.gameObject.layer			= (int)layer;
		Main.Button_Credits.enabled						= Show;
		Main.Button_Credits.GetComponent<PolygonCollider2D>().enabled	= Show;
		Main.Button_MoreGames.transform.position		= new Vector3(0.85f, -1.95f, -3.0f);
		Main.Button_MoreGames.gameObject.layer			= (int)layer;
		Main.Button_MoreGames.enabled					= Show;
		// MoreGames is switched off earlier on the title layer and then set again here from Show,
		// so this assignment is the one that holds.
		Main.Button_MoreGames.GetComponent<PolygonCollider2D>().enabled	= Show;

		Main.Dialog_Text.transform.position				= new Vector3(0.0f, 1.55f, -3.0f);
		// Scale and size are reapplied on each call because Show_Teo and ScheduleOK give this
		// shared text a different scale, box and position.
		Main.Dialog_Text.rectTransform.localScale		= new Vector3(0.8f, 0.6f, 1.0f);
		Main.Dialog_Text.rectTransform.sizeDelta		= new Vector2(7.0f, 2.4f);
		Main.Dialog_Text.gameObject.layer				= (int)layer;
		Main.Dialog_Text.enabled						= Show;
		
		// On hide the heading is cleared as well as disabled.
		if (Show)		Main.Dialog_Text.text = "SETTINGS";
		else			Main.Dialog_Text.text = string.Empty;
	}

	/// <summary>
	/// Builds the main room once, then on every call places and shows or hides it, swaps the
	/// cameras to the main one and leaves the star panel in its small state. Main.Body_Game must
	/// already exist, since it hosts the audio sources and is the default parent for every Set call
	/// here.
	/// </summary>
	public static void Game(bool Show) {
		Color c = Color.white;

		if (!Init_Game) {
			// Both music tracks loop at the music volume; Anim later swaps between them and keeps
			// the playback time.
			Set(ref Main.BGM_Idle,	Main.Body_Game, Res.BGM_Idle);
			Main.BGM_Idle.loop = true;
			Main.BGM_Idle.volume = User.volume_Music;
			Set(ref Main.BGM_Anim,	Main.Body_Game, Res.BGM_Action);
			Main.BGM_Anim.loop = true;
			Main.BGM_Anim.volume = User.volume_Music;

			// This creates a new click source on Body_Game and repoints Main.SFX_Click to it; the
			// one Title made stays on Body_Title.
			Set(ref Main.SFX_Click,		Main.Body_Game, Res.SFX_Click);
			Main.SFX_Click.volume = User.volume_SFX;
			Set(ref Main.SFX_Success,	Main.Body_Game, Res.SFX_Success);
			Main.SFX_Success.volume = User.volume_SFX;
			Set(ref Main.SFX_Shine,		Main.Body_Game, Res.SFX_Shine);
			Main.SFX_Shine.volume = User.volume_SFX;
			// The coin sound reuses the success clip at half the SFX volume; with User.volume_SFX
			// at 1.0 it plays at 0.5.
			Set(ref Main.SFX_GetCoin,	Main.Body_Game, Res.SFX_Success);
			Main.SFX_GetCoin.volume = User.volume_SFX*0.5f;

			Set(ref Main.Teo);
			Main.Teo.gameObject.AddComponent<PolygonCollider2D>().autoTiling = true;
			Main.Teo.name = "Teo";
			Set(ref Main.Teo_Next);
			// Teo_Next, Teo_Face and Speak are parented to Teo, so moving Teo, as Show_Teo does,
			// carries them along.
			Main.Teo_Next.transform.SetParent (Main.Teo.transform);
			Set(ref Main.Teo_Face);
			Main.Teo_Face.transform.SetParent (Main.Teo.transform);
			Set(ref Main.Speak,				Res.Speak);
			Main.Speak.transform.SetParent (Main.Teo.transform);
			// The speech text is a world-space canvas at 0.15 scale with a 9 by 5 box, made a
			// child of the speech bubble.
			Set(ref Main.Speak_Text,		new Vector3(0.15f,  0.15f, 1.0f), new Vector2(9.0f, 5.0f));
			Main.Speak_Text.alignment = TextAnchor.MiddleCenter;
			Main.Speak_Text.transform.SetParent(Main.Speak.transform);
			Main.Speak_Text.fontSize = 2;
			// Best fit lets long lines shrink, down to size 1, to fit the box.
			Main.Speak_Text.resizeTextForBestFit = true;
			Main.Speak_Text.resizeTextMinSize = 1;
			
			Set(ref Main.Room_BG,			Res.Room_BG);

			Set(ref Main.Star_BG,			Res.Star_BG);
			Main.Star_BG.gameObject.AddComponent<PolygonCollider2D>().autoTiling = true;
			Main.Star_BG.name = "Star";
			// The parameter texts are children of Star_BG, so Star's switch to scale 2 enlarges
			// them together with the panel.
			for (int i=0; i < Main.Star_Param.Length; ++i) {
				Set(ref Main.Star_Param[i],		new Vector3(0.15f,  0.15f, 1.0f), new Vector2(7.5f, 3.5f));
				Main.Star_Param[i].alignment = TextAnchor.MiddleCenter;
				Main.Star_Param[i].transform.SetParent(Main.Star_BG.transform);
			}
			// Star_LineShadow, Star_LineEdge and Star_LineEdgeShadow use the same index, so each
			// must be at least as long as Star_Line.
			for (int i=0;i<Main.Star_Line.Length;++i) {
				Set(ref Main.Star_Line[i],		Res.Star_Line);
				Main.Star_Line[i].transform.SetParent (Main.Star_BG.transform);
				Set(ref Main.Star_LineShadow[i],	Res.Star_LineShadow);
				Main.Star_LineShadow[i].transform.SetParent (Main.Star_BG.transform);
				Set(ref Main.Star_LineEdge[i],	Res.Star_LineEdge);
				Main.Star_LineEdge[i].transform.SetParent (Main.Star_BG.transform);
				Set(ref Main.Star_LineEdgeShadow[i],	Res.Star_LineEdgeShadow);
				Main.Star_LineEdgeShadow[i].transform.SetParent (Main.Star_BG.transform);
			}

			Set(ref Main.Moon);
			Set(ref Main.Moon_Next);

			Set(ref Main.UI_Gold,			Res.UI_Gold);
			// The collider names "UI_Gold" and "UI_Gem" identify hits on the currency panels.
			Main.UI_Gold.gameObject.AddComponent<PolygonCollider2D>().name = "UI_Gold";
			Set(ref Main.UI_Gem,			Res.UI_Gem);
			Main.UI_Gem.gameObject.AddComponent<PolygonCollider2D>().name = "UI_Gem";
			Set(ref Main.UI_Gold_Text,		new Vector3(0.25f,  0.25f, 1.0f), new Vector2(3.0f, 2.0f));
			Main.UI_Gold_Text.transform.SetParent (Main.UI_Gold.transform);
			Main.UI_Gold_Text.alignment = TextAnchor.MiddleRight;
			// GoldDisplay and GemDisplay are read from User once, at creation; each shown call
			// writes them into the labels.
			Main.GoldDisplay = User.Gold();
			Set(ref Main.UI_Gem_Text,		new Vector3(0.25f,  0.25f, 1.0f), new Vector2(3.0f, 2.0f));
			Main.UI_Gem_Text.transform.SetParent (Main.UI_Gem.transform);
			Main.UI_Gem_Text.alignment = TextAnchor.MiddleRight;

			Set(ref Main.Btn_Quest,			Res.Quest[0]);
			Main.Btn_Quest.gameObject.AddComponent<PolygonCollider2D>().autoTiling = true;
			Main.Btn_Quest.name = "Quest";
			Set(ref Main.Notification,		Res.Notification);
			// Noti_Anchor is a plain child of the quest button that Notification hangs from, so
			// the badge moves with the button.
			Main.Noti_Anchor	= new GameObject();
			Main.Noti_Anchor.transform.SetParent (Main.Btn_Quest.transform);
			Main.Notification.transform.SetParent (Main.Noti_Anchor.transform);
			Main.GemDisplay = User.Gem();

			// The schedule frames are drawn at half alpha.
			c.a = 0.5f;
			for (int i=0; i < Main.Schedule_Slot_Frame.Length; ++i) {
				Set(ref Main.Schedule_Slot_Frame[i],		Res.Schedule_Slot_Frame);
				Main.Schedule_Slot_Frame[i].color = c;
				// Format "D1" gives at least one digit: i = 3 gives "Schedule_3" and i = 12 gives
				// "Schedule_12".
				Main.Schedule_Slot_Frame[i].gameObject.AddComponent<PolygonCollider2D>().name = "Schedule_" + i.ToString("D1");
				Set(ref Main.Schedule_Slot[i]);
				Main.Schedule_Slot[i].transform.SetParent (Main.Schedule_Slot_Frame[i].transform);
				// Each slot sprite is a child of its frame at half scale, so it is centered on the
				// frame.
				Main.Schedule_Slot[i].transform.localScale = new Vector3 (0.5f, 0.5f, 1.0f);
			}
			for (int i=0; i < Main.Schedule_Card.Length; ++i) {
				Set(ref Main.Schedule_Card[i]);
				Main.Schedule_Card[i].gameObject.AddComponent<PolygonCollider2D>().name = "Card_" + i.ToString("D1");
			}

			Set(ref Main.Menu_BG,			Res.Menu_BG);
			Set(ref Main.Menu1,				Res.Menu1);
			Main.Menu1.transform.SetParent (Main.Menu_BG.transform);
			Main.Menu1.gameObject.AddComponent<PolygonCollider2D>().autoTiling = true;
			Main.Menu1.name = "Menu 1";
			Set(ref Main.Menu2,				Res.Menu2);
			Main.Menu2.transform.SetParent (Main.Menu_BG.transform);
			Main.Menu2.gameObject.AddComponent<PolygonCollider2D>().autoTiling = true;
			Main.Menu2.name = "Menu 2";

			Set(ref Main.Room_Head,			Res.Room_Head);
			
			// Res.Room_Item is read with the same index, so it must be at least as long as
			// Main.Room_Item.
			for (int i=0; i < Main.Room_Item.Length; ++i)
				Set(ref Main.Room_Item[i],	Res.Room_Item[i]);
			
			// Same guard as in Settings; if Settings ran first, the existing dialog objects are
			// reused.
			if (Main.Dialog == null) {
				Set(ref Main.screen_black,	Res.black);
				Set(ref Main.Dialog,		Res.Dialog);
				Main.Dialog.drawMode = SpriteDrawMode.Sliced;
				Set(ref Main.Dialog_Text);
			}

			Set(ref Main.Button_Yes,		Res.Button_Yes);
			Main.Button_Yes.gameObject.AddComponent<PolygonCollider2D>().autoTiling = true;
			// Yes and No start hidden and cannot be hit; ScheduleOK is what turns them on.
			Main.Button_Yes.GetComponent<PolygonCollider2D>().enabled = false;
			Main.Button_Yes.enabled = false;
			Main.Button_Yes.name = "Yes";
			Set(ref Main.Button_No,			Res.Button_No);
			Main.Button_No.gameObject.AddComponent<PolygonCollider2D>().autoTiling = true;
			Main.Button_No.GetComponent<PolygonCollider2D>().enabled = false;
			Main.Button_No.enabled = false;
			Main.Button_No.name = "No";

			// The pencil hangs from its own anchor so Show_Teo can move the anchor to the end of
			// the name line while the pencil keeps a fixed offset.
			Main.Pencil_Anchor = new GameObject();
			Main.Pencil_Anchor.transform.SetParent (Main.Body_Game.transform);
			Set(ref Main.Pencil,			Res.Pencil);
			Main.Pencil.transform.SetParent (Main.Pencil_Anchor.transform);
			Main.Pencil.enabled = false;
			// A BoxCollider2D added next to a SpriteRenderer takes the sprite's bounds; doubling
			// it gives a hit area twice the pencil's width and height.
			Main.Pencil.gameObject.AddComponent<BoxCollider2D>().size *= 2.0f;
			Main.Pencil.GetComponent<BoxCollider2D>().enabled = false;
			Main.Pencil.name = "Pencil";
			
			Init_Game = true;
		}

		// Res.ChangeTeo runs before Res.Teo is indexed with the same class value.
		Res.ChangeTeo(User.Teo_Class);
		Main.Teo.sprite				= Res.Teo[User.Teo_Class];
		// Teo stands on y = 0: the texture height in units, halved, lifts the sprite. A 500-pixel
		// texture at 100 pixels per unit gives y = 2.5, at depth 5.
		Main.Teo.transform.position	= new Vector3(0.0f, Main.Teo.sprite.texture.height/Main.Teo.sprite.pixelsPerUnit*0.5f, 5.0f);
		Main.Teo.enabled			= Show;
		Main.Teo.GetComponent<PolygonCollider2D>().enabled = Show;
		Main.Teo_Next.transform.localPosition			= new Vector3(0.0f, 0.0f, -0.2f);
		Main.Teo_Next.enabled							= Show;
		Main.Teo_Face.transform.localPosition			= new Vector3(0.0f, 0.0f, -0.1f);
		// The face always resets to frame 0 here.
		Main.Teo_Face.sprite							= Res.Teo_Face[0];
		Main.Teo_Face.enabled							= Show;
		Main.Speak.transform.localPosition				= new Vector3(1.0f,  1.0f, -0.3f);
		Main.Speak_Text.transform.localPosition			= new Vector3(0.0f,  0.06f, -0.1f);

		Main.Room_BG.transform.position					= new Vector3(0.0f, 0.0f, 10.0f);
		Main.Room_BG.enabled							= Show;

		// With User.IAP() true, Star_BG, UI_Gold, UI_Gem and Btn_Quest all sit higher (0.62 or
		// 0.65 units). Star keeps its own copy of the Star_BG values, so the two must change
		// together.
		if (User.IAP())
			Main.Star_BG.transform.position				= new Vector3(-1.56f, 3.90f, 9.0f);
		else
			Main.Star_BG.transform.position				= new Vector3(-1.56f, 3.28f, 9.0f);
		Main.Star_BG.enabled							= Show;
		Main.Star_BG.GetComponent<PolygonCollider2D>().enabled = Show;
		Main.Star_Param[0].transform.localPosition		= new Vector3(0.0f, -1.15f, -0.1f);
		Main.Star_Param[0].enabled						= Show;
		Main.Star_Param[1].transform.localPosition		= new Vector3(-0.7f, 0.95f, -0.1f);
		Main.Star_Param[1].enabled						= Show;
		Main.Star_Param[2].transform.localPosition		= new Vector3( 1.1f, -0.4f, -0.1f);
		Main.Star_Param[2].enabled						= Show;
		Main.Star_Param[3].transform.localPosition		= new Vector3(-1.1f, -0.4f, -0.1f);
		Main.Star_Param[3].enabled						= Show;
		Main.Star_Param[4].transform.localPosition		= new Vector3(0.7f,  0.95f, -0.1f);
		Main.Star_Param[4].enabled						= Show;
		// Func.DrawStar runs after the parameter texts have been placed and toggled.
		Func.DrawStar(Show);

		Main.Moon.transform.position					= new Vector3(1.45f, 2.85f, 9.9f);
		// User.Moon_Phase indexes Res.Moon directly.
		Main.Moon.sprite								= Res.Moon[User.Moon_Phase];
		Main.Moon.enabled								= Show;
		Main.Moon_Next.transform.position				= new Vector3(1.45f, 2.85f, 8.0f);
		Main.Moon_Next.enabled							= Show;
	
		if (User.IAP())	Main.UI_Gold.transform.position	= new Vector3(0.2f, 4.6f, 9.0f);
		else			Main.UI_Gold.transform.position	= new Vector3(0.2f, 3.95f, 9.0f);
		Main.UI_Gold.enabled							= Show;
		Main.UI_Gold_Text.transform.localPosition		= new Vector3(0.10f, -0.02f, -0.1f);
		Main.UI_Gold_Text.enabled						= Show;
		// The label is written only when shown; on hide it is disabled but keeps its last text.
		if (Show) Main.UI_Gold_Text.text = Main.GoldDisplay.ToString();
		
		if (User.IAP())	Main.UI_Gem.transform.position	= new Vector3(1.80f, 4.6f, 9.0f);
		else			Main.UI_Gem.transform.position	= new Vector3(1.80f, 3.95f, 9.0f);
		Main.UI_Gem.enabled								= Show;
		Main.UI_Gem_Text.transform.localPosition		= new Vector3(0.10f, -0.02f, -0.1f);
		Main.UI_Gem_Text.enabled						= Show;
		if (Show) Main.UI_Gem_Text.text = Main.GemDisplay.ToString();

		if (User.IAP())	Main.Btn_Quest.transform.position	= new Vector3(2.05f, 4.10f, 9.0f);
		else			Main.Btn_Quest.transform.position	= new Vector3(2.05f, 3.45f, 9.0f);
		Main.Noti_Anchor.transform.localPosition		= new Vector3(0.30f, 0.05f, -0.1f);
		Main.Notification.transform.localPosition		= new Vector3(Res.Notification.texture.width/Res.Notification.pixelsPerUnit*0.5f, 
																	  Res.Notification.texture.height/Res.Notification.pixelsPerUnit*0.5f, -0.1f);
		// The quest badge ignores Show and follows Quest.Notification alone.
		Main.Notification.enabled						= Quest.Notification;
		
		for (int i=0; i < Main.Schedule_Slot_Frame.Length; ++i) {
			// Frames are spaced 0.73 apart from x = -1.825: i = 0 gives -1.825 and i = 2 gives
			// -0.365.
			Main.Schedule_Slot_Frame[i].transform.position		= new Vector3(-1.825f + i*0.73f, -0.1f, 2.0f);
			Main.Schedule_Slot_Frame[i].enabled					= Show;
			Main.Schedule_Slot[i].transform.localPosition		= new Vector3(0.0f, 0.0f, 0.1f);
			Main.Schedule_Slot[i].enabled						= Show;
		}
		for (int i=0; i < Main.Schedule_Card.Length; ++i) {
			Main.Schedule_Card[i].transform.position			= Position.Schedule_Card[i];
			// Each card's picture is Res.Schedule indexed by the card id stored in User.Card at
			// the same slot.
			Main.Schedule_Card[i].sprite						= Res.Schedule[User.Card[i]];
			Main.Schedule_Card[i].enabled						= Show;
		}

		Main.Menu_BG.transform.position					= new Vector3(0.00f, -2.7f, 7.0f);
		Main.Menu_BG.enabled							= Show;
		Main.Menu1.transform.localPosition				= new Vector3(-2.04f, 0.00f, 0.10f);
		Main.Menu1.enabled								= Show;
		Main.Menu1.GetComponent<PolygonCollider2D>().enabled = Show;
		Main.Menu2.transform.localPosition				= new Vector3(-2.04f, -1.31f, 0.20f);
		Main.Menu2.enabled								= Show;
		Main.Menu2.GetComponent<PolygonCollider2D>().enabled = Show;

		Main.Room_Head.transform.position				= new Vector3(0.72f, 1.8f, 9.9f);
		Main.Room_Item[ 0].transform.position			= new Vector3(-2.15f,  1.230f, 9.5f);
		Main.Room_Item[ 1].transform.position			= new Vector3( 0.00f,  0.000f, 0.0f);
		Main.Room_Item[ 2].transform.position			= new Vector3( 1.60f,  3.250f, 9.5f);
		Main.Room_Item[ 3].transform.position			= new Vector3( 0.69f,  1.860f, 9.4f);
		Main.Room_Item[ 4].transform.position			= new Vector3( -0.93f,  0.595f, 9.5f);
		Main.Room_Item[ 5].transform.position			= new Vector3( 0.00f,  0.000f, 0.0f);
		Main.Room_Item[ 6].transform.position			= new Vector3( 1.62f,  1.320f, 9.5f);
		Main.Room_Item[ 7].transform.position			= new Vector3( 1.75f, 0.560f, 9.3f);
		Main.Room_Item[ 8].transform.position			= new Vector3( -0.66f, 1.570f, 9.5f);
		Main.Room_Item[ 9].transform.position			= new Vector3( 1.195f,  1.020f, 9.5f);
		Main.Room_Item[10].transform.position			= new Vector3( 0.71f,  1.960f, 9.5f);
		Main.Room_Item[11].transform.position			= new Vector3( -0.08f,  1.475f, 9.4f);
		Main.Room_Item[12].transform.position			= new Vector3( 0.00f,  0.000f, 0.0f);
		Main.Room_Item[13].transform.position			= new Vector3( 0.00f,  0.000f, 0.0f);
		Main.Room_Item[14].transform.position			= new Vector3( 1.85f,  1.240f, 9.4f);
		Main.Room_Item[15].transform.position			= new Vector3( 0.15f,  1.060f, 9.5f);
		Main.Room_Item[16].transform.position			= new Vector3( 0.00f,  0.000f, 0.0f);
		Main.Room_Item[17].transform.position			= new Vector3( 0.00f,  0.000f, 0.0f);
		Main.Room_Item[18].transform.position			= new Vector3( 0.00f,  0.000f, 0.0f);
		Main.Room_Item[19].transform.position			= new Vector3( 0.00f,  0.000f, 0.0f);
		Main.Room_Item[20].transform.position			= new Vector3( 0.755f, 2.300f, 9.3f);
		// Func.RoomItems runs after every item has been placed.
		Func.RoomItems(Show);

		// Star(false) runs on every call, whatever Show is. It puts screen_black on the main
		// layer, enabled, at z 9.1 with alpha 0.3, and switches the room colliders on through
		// Game_Collider(true).
		Star(false);

		// The camera swap mirrors Title's.
		Cam.Title.enabled		= !Show;
		Cam.Main.enabled		= Show;

		// IO.Cam now points at the main camera, whose layer Settings reads to choose where its
		// dialog draws.
		IO.Cam = Cam.Main;
	}

	/// <summary>
	/// Switches only the hit areas of the room's clickable objects, leaving their sprites alone.
	/// Each overlay calls it with !Show, so the room cannot be clicked through an open panel.
	/// </summary>
	public static void Game_Collider(bool Show) {
		Main.Star_BG.GetComponent<PolygonCollider2D>().enabled		= Show;
		Main.UI_Gold.GetComponent<PolygonCollider2D>().enabled		= Show;
		Main.UI_Gem.GetComponent<PolygonCollider2D>().enabled		= Show;
		Main.Btn_Quest.GetComponent<PolygonCollider2D>().enabled	= Show;
		Main.Teo.GetComponent<PolygonCollider2D>().enabled			= Show;
		for (int i=0; i < Main.Schedule_Slot_Frame.Length; ++i)
			Main.Schedule_Slot_Frame[i].GetComponent<PolygonCollider2D>().enabled = Show;
		for (int i=0; i < Main.Schedule_Card.Length; ++i)
			Main.Schedule_Card[i].GetComponent<PolygonCollider2D>().enabled = Show;
		Main.Menu1.GetComponent<PolygonCollider2D>().enabled		= Show;
		Main.Menu2.GetComponent<PolygonCollider2D>().enabled		= Show;
	}

	/// <summary>
	/// Toggles the enlarged star panel. Shown, the overlay moves to z 0 at alpha 0.5 and the panel
	/// comes forward at z -2 and double scale. Hidden, the overlay drops to z 9.1 at alpha 0.3 and
	/// the panel returns to its room spot.
	/// </summary>
	public static void Star(bool Show) {
		Color c = Color.white;

		Main.screen_black.gameObject.layer							= Layer.Main;
		// At z 9.1 the overlay stays enabled behind room sprites with smaller z, such as the star
		// panel (9.0) and room items (9.3 to 9.5), and in front of Room_BG (10) and the moon and
		// Room_Head (9.9).
		if (Show)	Main.screen_black.transform.position			= Vector3.zero;
		else		Main.screen_black.transform.position			= new Vector3(0.0f, 0.0f, 9.1f);
		Main.screen_black.transform.localScale						= new Vector3(10.0f, 10.0f, 1.0f);
		if (Show)	c.a = 0.5f;
		else		c.a = 0.3f;
		Main.screen_black.color = c;
		Main.screen_black.enabled									= true;
		
		// The room hit areas are switched here before the panel moves, so they are off while it is
		// enlarged.
		Game_Collider (!Show);

		Main.Dialog.transform.position								= new Vector3(0.0f, 0.0f, -1.0f);
		// Star and Show_Teo give the shared dialog the same 5.5 by 6 size at z -1.
		Main.Dialog.size											= new Vector2(5.5f, 6.0f);
		Main.Dialog.gameObject.layer								= Layer.Main;
		Main.Dialog.enabled											= Show;

		if (Show) {
			Main.Star_BG.transform.position							= new Vector3(0.00f, 0.0f, -2.0f);
			Main.Star_BG.transform.localScale						= new Vector3(2.00f, 2.0f, 1.0f);
			for (int i=0; i < Main.Star_Param.Length; ++i) {
				// Each line is the localized parameter name, a newline, ": " and the value; a name
				// "X" with value 12 reads "X\n: 12".
				Main.Star_Param[i].text = TextData.Param[i,User.Language] + "\n: " + User.Teo_Param[i].ToString();
				Main.Star_Param[i].enabled			= Show;
			}
		}
		else {
			// These positions match the ones Game uses, so closing the panel puts it back where
			// the room layout expects it.
			if (User.IAP())
				Main.Star_BG.transform.position						= new Vector3(-1.56f, 3.90f, 9.0f);
			else
				Main.Star_BG.transform.position						= new Vector3(-1.56f, 3.28f, 9.0f);
			Main.Star_BG.transform.localScale						= Vector3.one;
			for (int i=0; i < Main.Star_Param.Length; ++i) {
				Main.Star_Param[i].text = string.Empty;
				Main.Star_Param[i].enabled			= Show;
			}
		}
	}
	
	/// <summary>
	/// Opens or closes the first shop page with gold and gem bundles and a restore button. Its
	/// overlay handling matches Star, but it leaves screen_black's layer as it is.
	/// </summary>
	public static void Shop1(bool Show) {
		Color c = Color.white;
		
		if (Show)	Main.screen_black.transform.position			= Vector3.zero;
		else		Main.screen_black.transform.position			= new Vector3(0.0f, 0.0f, 9.1f);
		Main.screen_black.transform.localScale						= new Vector3(10.0f, 10.0f, 1.0f);
		if (Show)	c.a = 0.5f;
		else		c.a = 0.3f;
		Main.screen_black.color = c;
		Main.screen_black.enabled									= true;
		
		if (!Init_Shop) {
			// All shop sprites hang from Body_Shop on the main layer, except the scrolling list,
			// which moves to the items layer below.
			Main.Body_Shop = new GameObject();
			Main.Body_Shop.layer = Layer.Main;

			Set(ref Main.Shop_BG,	Main.Body_Shop);
			for (int i=0; i < Main.Shop_Gold.Length; ++i) {
				// Shop_Gem and the four text arrays use the same index, so they must be at least
				// as long as Shop_Gold.
				Set(ref Main.Shop_Gold[i],			Res.Shop_Gold[i],		ref Main.Body_Shop);
				// Collider names "Gold_0", "Gem_0" and so on tell which bundle was hit.
				Main.Shop_Gold[i].gameObject.AddComponent<PolygonCollider2D>().name = "Gold_" + i.ToString("D1");
				Set(ref Main.Shop_GoldText[i],		new Vector3(0.2f,  0.2f, 1.0f), new Vector2(6.0f, 2.0f));
				Main.Shop_GoldText[i].transform.SetParent(Main.Shop_Gold[i].transform);
				Main.Shop_GoldText[i].transform.localPosition		= new Vector3(0.0f, 0.44f, -0.1f);
				Set(ref Main.Shop_GoldPrice[i],		new Vector3(0.2f,  0.2f, 1.0f), new Vector2(6.0f, 2.0f));
				Main.Shop_GoldPrice[i].transform.SetParent(Main.Shop_Gold[i].transform);
				Main.Shop_GoldPrice[i].transform.localPosition		= new Vector3(0.1f, -0.63f, -0.1f);
				Set(ref Main.Shop_Gem[i],			Res.Shop_Gem[i],		ref Main.Body_Shop);
				Main.Shop_Gem[i].gameObject.AddComponent<PolygonCollider2D>().name = "Gem_" + i.ToString("D1");
				Set(ref Main.Shop_GemText[i],		new Vector3(0.2f,  0.2f, 1.0f), new Vector2(6.0f, 2.0f));
				Main.Shop_GemText[i].transform.SetParent(Main.Shop_Gem[i].transform);
				Main.Shop_GemText[i].transform.localPosition		= new Vector3(0.0f, 0.44f, -0.1f);
				Set(ref Main.Shop_GemPrice[i],		new Vector3(0.2f,  0.2f, 1.0f), new Vector2(6.0f, 2.0f));
				Main.Shop_GemPrice[i].transform.SetParent(Main.Shop_Gem[i].transform);
				Main.Shop_GemPrice[i].transform.localPosition		= new Vector3(0.0f, -0.63f, -0.1f);
			}
			// Restores purchases made before, through the store.
			Set(ref Main.Shop_Restore,		Res.Button_Restore,		ref Main.Body_Shop);
			Main.Shop_Restore.gameObject.AddComponent<PolygonCollider2D>().name = "Restore";
			// List rows stack downward 2.1 units apart (i = 2 gives y = -4.2) on Layer.Items, the
			// layer Cam.Items is aimed at in Shop2.
			for (int i=0; i < Main.Shop_List.Length; ++i) {
				Set(ref Main.Shop_List[i],		Res.Shop_List,			ref Main.Body_Shop);
				Main.Shop_List[i].transform.position				= new Vector3(0.0f, -i*2.1f, 0.0f);
				Main.Shop_List[i].gameObject.AddComponent<PolygonCollider2D>().autoTiling = true;
				// "D2" pads the index, giving "Shop_List_00", "Shop_List_07" or "Shop_List_12".
				Main.Shop_List[i].name = "Shop_List_" + i.ToString("D2");
				// This overrides the main layer that Set copied from Body_Shop.
				Main.Shop_List[i].gameObject.layer					= Layer.Items;

				// The local variable is needed because Set takes the parent by ref, and a property
				// such as gameObject cannot be passed by ref.
				GameObject bodyList		= Main.Shop_List[i].gameObject;
				// The item icon, lock and price sprites take the row's Items layer from bodyList
				// through Set.
				Set(ref Main.Shop_Item[i],				Res.Shop_Item[i],	ref bodyList);
				Main.Shop_Item[i].transform.localPosition			= new Vector3(-1.35f, 0.18f, -0.1f);
				Set(ref Main.Shop_Lock[i],				Res.Lock,			ref bodyList);
				Main.Shop_Lock[i].transform.localPosition			= new Vector3(-1.33f, -0.51f, -0.1f);
				Set(ref Main.Shop_Price[i],		Res.Gold,			ref bodyList);
				Main.Shop_Price[i].transform.localPosition			= new Vector3(-1.64f, -0.51f, -0.1f);

				// Text Set always parents to Body_Game, so each row text is reparented under its
				// row after being given the Items layer.
				Set(ref Main.Shop_ItemTitle[i],		Layer.Items, new Vector3(0.3f, 0.3f, 1.0f), new Vector2(9.0f, 3.0f));
				Main.Shop_ItemTitle[i].transform.SetParent(bodyList.transform);
				Main.Shop_ItemTitle[i].transform.localPosition		= new Vector3(0.6f,  0.2f, -0.1f);
				Main.Shop_ItemTitle[i].alignment					= TextAnchor.UpperLeft;
				Set(ref Main.Shop_ItemEffect[i],	Layer.Items, new Vector3(0.2f, 0.2f, 1.0f), new Vector2(4.5f, 3.0f));
				Main.Shop_ItemEffect[i].transform.SetParent(bodyList.transform);
				Main.Shop_ItemEffect[i].transform.localPosition		= new Vector3(1.55f,  0.5f, -0.1f);
				Main.Shop_ItemEffect[i].alignment					= TextAnchor.MiddleLeft;
				Set(ref Main.Shop_ItemText[i],		Layer.Items, new Vector3(0.25f,  0.25f, 1.0f), new Vector2(11.0f, 4.1f));
				Main.Shop_ItemText[i].transform.SetParent(bodyList.transform);
				Main.Shop_ItemText[i].transform.localPosition		= new Vector3(0.62f,  -0.2f, -0.1f);
				Main.Shop_ItemText[i].alignment						= TextAnchor.MiddleLeft;
				Set(ref Main.Shop_ItemPriceText[i],	Layer.Items, new Vector3(0.3f,  0.3f, 1.0f), new Vector2(3.0f, 1.0f));
				Main.Shop_ItemPriceText[i].transform.SetParent(bodyList.transform);
				Main.Shop_ItemPriceText[i].transform.localPosition	= new Vector3(-1.22f, -0.53f, -0.1f);
			}

			Init_Shop = true;
		}

		// The room colliders go off while the page is open.
		Game_Collider(!Show);

		// Shop1 and Shop2 share one background renderer and pick sprite 0 or 1 of Res.Shop.
		Main.Shop_BG.sprite											= Res.Shop[0];
		Main.Shop_BG.transform.position								= new Vector3(0.0f, 0.0f, -1.0f);
		Main.Shop_BG.enabled										= Show;

		for (int i=0; i < Main.Shop_Gold.Length; ++i) {
			// Three columns at x = -1.5 + 1.5i (-1.5, 0, 1.5 for i = 0, 1, 2); gold sits in the
			// row at y 1.5 and gems in the row at y -0.5.
			Main.Shop_Gold[i].transform.position					= new Vector3(-1.5f+1.5f*i, 1.5f, -2.0f);
			Main.Shop_Gold[i].GetComponent<PolygonCollider2D>().enabled = Show;
			Main.Shop_Gold[i].enabled								= Show;
			Main.Shop_Gem[i].transform.position						= new Vector3(-1.5f+1.5f*i, -0.5f, -2.0f);
			Main.Shop_Gem[i].GetComponent<PolygonCollider2D>().enabled	= Show;
			Main.Shop_Gem[i].enabled								= Show;

			if (Show) {
				Main.Shop_GoldText[i].text							= TextData.Shop_GoldTitle[i,User.Language];
				Main.Shop_GoldText[i].enabled						= true;
				Main.Shop_GoldPrice[i].text							= TextData.Shop_GoldPrice[i,User.Language];
				Main.Shop_GoldPrice[i].enabled						= true;
				Main.Shop_GemText[i].text							= TextData.Shop_GemTitle[i,User.Language];
				Main.Shop_GemText[i].enabled						= true;
				Main.Shop_GemPrice[i].text							= TextData.Shop_GemPrice[i,User.Language];
				Main.Shop_GemPrice[i].enabled						= true;
			}
			else {
				// On hide the labels are cleared as well as disabled.
				Main.Shop_GoldText[i].text							= string.Empty;
				Main.Shop_GoldText[i].enabled						= false;
				Main.Shop_GoldPrice[i].text							= string.Empty;
				Main.Shop_GoldPrice[i].enabled						= false;
				Main.Shop_GemText[i].text							= string.Empty;
				Main.Shop_GemText[i].enabled						= false;
				Main.Shop_GemPrice[i].text							= string.Empty;
				Main.Shop_GemPrice[i].enabled						= false;
			}
		}

		Main.Shop_Restore.transform.position						= new Vector3(0.0f, -2.3f, -2.0f);
		Main.Shop_Restore.GetComponent<PolygonCollider2D>().enabled	= Show;
		Main.Shop_Restore.enabled									= Show;

		// The list camera is always switched off here.
		Cam.Items.enabled											= false;
	}

	/// <summary>
	/// Opens or closes the scrolling item list. Only the list rows and their texts are toggled, and
	/// Func.Shop2 fills them when shown; the Shop1 bundles are not touched here.
	/// </summary>
	public static void Shop2(bool Show) {
		Color c = Color.white;

		if (Show)	Main.screen_black.transform.position			= Vector3.zero;
		else		Main.screen_black.transform.position			= new Vector3(0.0f, 0.0f, 9.1f);
		Main.screen_black.transform.localScale						= new Vector3(10.0f, 10.0f, 1.0f);
		if (Show)	c.a = 0.5f;
		else		c.a = 0.3f;
		Main.screen_black.color = c;
		Main.screen_black.enabled									= true;

		Game_Collider(!Show);

		Main.Shop_BG.sprite											= Res.Shop[1];
		Main.Shop_BG.transform.position								= new Vector3(0.0f, 0.0f, -1.0f);
		Main.Shop_BG.enabled										= Show;

		for (int i=0; i < Main.Shop_List.Length; ++i) {
			// Each row's item icon, lock and price sprites are not toggled here, only the row
			// sprite and its four texts.
			Main.Shop_List[i].enabled								= Show;
			Main.Shop_ItemTitle[i].enabled							= Show;
			Main.Shop_ItemEffect[i].enabled							= Show;
			Main.Shop_ItemText[i].enabled							= Show;
			Main.Shop_ItemPriceText[i].enabled						= Show;
		}

		if (Show) {
			Func.Shop2();
		}

		// The list camera is placed at y -1.85 and enabled with Show; Shop_Item centers its popup
		// on wherever this camera is.
		Cam.Items.transform.position								= new Vector3(0.0f, -1.85f, -10.0f);
		Cam.Items.enabled											= Show;
	}

	/// <summary>
	/// Without an unlock argument the popup shows the buy text.
	/// </summary>
	public static void Shop_Item(bool Show) {
		Shop_Item_Core(Show, false);
	}
	public static void Shop_Item(bool Show, bool isUnlock) {
		Shop_Item_Core(Show, isUnlock);
	}
	/// <summary>
	/// Shows or hides the buy or unlock confirmation over the item list. Shown, the overlay moves
	/// to z -2 and the list rows drop to half alpha. Hidden, the overlay goes back to z 0, Shop2's
	/// shown position, and the rows become opaque.
	/// </summary>
	public static void Shop_Item_Core(bool Show, bool isUnLock) {
		if (Show) {
			Main.screen_black.transform.position					= new Vector3(0.0f, 0.0f, -2.0f);
			Color c = Color.white;
			c.a = 0.5f;
			for (int i=0; i < Main.Shop_List.Length; ++i)
				Main.Shop_List[i].color = c;
		}
		else {
			Main.screen_black.transform.position					= Vector3.zero;
			Color c = Color.white;
			c.a = 1.0f;
			for (int i=0; i < Main.Shop_List.Length; ++i)
				Main.Shop_List[i].color = c;
		}

		// The popup is built once as its own root object on Layer.Items, so only the list camera
		// shows it.
		if (!init_Shop_Item) {
			GameObject body					= new GameObject();
			body.layer						= Layer.Items;
			Main.ItemBuy_BG					= body.AddComponent<SpriteRenderer>();
			Main.ItemBuy_BG.sprite			= Res.Dialog;
			Main.ItemBuy_BG.drawMode		= SpriteDrawMode.Sliced;
			// Sliced mode lets the dialog sprite stretch to 4.5 by 4.
			Main.ItemBuy_BG.size			= new Vector2(4.5f, 4.0f);
			Main.ItemBuy_BG.transform.position	= new Vector3(0.0f, 0.0f, -3.0f);
			
			GameObject bodyImg				= new GameObject();
			bodyImg.layer					= Layer.Items;
			bodyImg.transform.SetParent (body.transform);
			Main.ItemToBuy					= bodyImg.AddComponent<SpriteRenderer>();
			Main.ItemToBuy.transform.localPosition = new Vector3(0.0f, 1.2f, -1.0f);
			
			GameObject bodyText				= new GameObject();
			bodyText.layer					= Layer.Items;
			bodyText.transform.SetParent (body.transform);
			bodyText.AddComponent<Canvas>();
			// The popup text gets its own canvas; its font, color, box and scale are set here
			// instead of through Set.
			bodyText.AddComponent<CanvasScaler>().dynamicPixelsPerUnit = 100.0f;
			Main.ItemBuy_Text				= bodyText.AddComponent<Text>();
			Main.ItemBuy_Text.alignment		= TextAnchor.MiddleCenter;
			Main.ItemBuy_Text.font			= Res.SysFont;
			Main.ItemBuy_Text.color			= Color.black;
			Main.ItemBuy_Text.fontSize		= 1;
			Main.ItemBuy_Text.rectTransform.sizeDelta = new Vector2(10.0f, 4.0f);
			Main.ItemBuy_Text.transform.localScale = new Vector3(0.5f, 0.5f, 1.0f);
			Main.ItemBuy_Text.transform.localPosition = new Vector3(0.0f, 0.0f, -1.0f);
			
			GameObject bodyYes				= new GameObject();
			bodyYes.layer					= Layer.Items;
			bodyYes.transform.SetParent (body.transform);
			Main.ItemBuy_Yes				= bodyYes.AddComponent<SpriteRenderer>();
			Main.ItemBuy_Yes.sprite			= Res.Button_Yes;
			bodyYes.AddComponent<PolygonCollider2D>().autoTiling = true;
			Main.ItemBuy_Yes.transform.localPosition = new Vector3(1.0f, -1.2f, -1.0f);
			Main.ItemBuy_Yes.transform.localScale = new Vector3(0.8f, 0.8f, 1.0f);
			// The popup buttons share the names "Yes" and "No" with Button_Yes and Button_No;
			// their layers, Items here and Main there, differ.
			Main.ItemBuy_Yes.name			= "Yes";
			
			GameObject bodyNo				= new GameObject();
			bodyNo.layer					= Layer.Items;
			bodyNo.transform.SetParent (body.transform);
			Main.ItemBuy_No					= bodyNo.AddComponent<SpriteRenderer>();
			Main.ItemBuy_No.sprite			= Res.Button_No;
			bodyNo.AddComponent<PolygonCollider2D>().autoTiling = true;
			Main.ItemBuy_No.transform.localPosition = new Vector3(-1.0f, -1.2f, -1.0f);
			Main.ItemBuy_No.transform.localScale = new Vector3(0.8f, 0.8f, 1.0f);
			Main.ItemBuy_No.name			= "No";
			
			init_Shop_Item = true;
		}
		
		// The popup follows the list camera's x and y at depth -3, so a camera at (0, -4, -10)
		// puts it at (0, -4, -3). This runs even when hiding.
		Vector3 tmp						= Cam.Items.transform.position;
		tmp.z = -3.0f;
		Main.ItemBuy_BG.transform.position	= tmp;
		
		if (Show) {
			// Main.selected indexes the item sprite and both price tables, so it must be a valid
			// item index when shown.
			Main.ItemToBuy.sprite			= Res.Shop_Item[Main.selected];
			// Each "##" in the localized template is replaced by the price; a price of 300 puts
			// "300" in its place.
			if (isUnLock)	Main.ItemBuy_Text.text			= TextData.ItemUnlock[User.Language].Replace("##", GameData.Shop_UnLockPrice[Main.selected].ToString());
			else			Main.ItemBuy_Text.text			= TextData.ItemBuy[User.Language].Replace("##", GameData.Shop_ItemPrice[Main.selected].ToString());
		}
		else	Main.ItemBuy_Text.text			= string.Empty;
		Main.ItemBuy_BG.enabled			= Show;
		Main.ItemToBuy.enabled			= Show;
		Main.ItemBuy_Text.enabled		= Show;
		Main.ItemBuy_Yes.enabled		= Show;
		Main.ItemBuy_No.enabled			= Show;
	}

	/// <summary>
	/// Opens or closes the quest list. Rows are built once on Layer.Quest; each shown call sorts
	/// the quests into rows and fills their texts and reward icons. Cam.Quest, aimed at the rows,
	/// follows Show.
	/// </summary>
	public static void Quest_(bool Show) {
		Color c = Color.white;
		
		if (Show)	Main.screen_black.transform.position			= Vector3.zero;
		else		Main.screen_black.transform.position			= new Vector3(0.0f, 0.0f, 9.1f);
		Main.screen_black.transform.localScale						= new Vector3(10.0f, 10.0f, 1.0f);
		if (Show)	c.a = 0.5f;
		else		c.a = 0.3f;
		Main.screen_black.color = c;
		Main.screen_black.enabled									= true;
		
		if (!Init_Quest) {
			Set(ref Main.Quest_BG,				Res.Dialog);
			// Quest_BG is sliced to 5.2 by 6.8 under Body_Game.
			Main.Quest_BG.transform.SetParent(Main.Body_Game.transform);
			Main.Quest_BG.drawMode = SpriteDrawMode.Sliced;
			Main.Quest_BG.size = new Vector2(5.2f, 6.8f);
			Set(ref Main.Quest_BG_Title,		new Vector3(0.5f, 0.5f, 1.0f), new Vector2(10.0f, 2.0f));
			Main.Quest_BG_Title.transform.SetParent(Main.Quest_BG.transform);

			for (int i=0; i < Main.Quest_List.Length; ++i) {
				Set(ref Main.Quest_List[i],		Res.Quest_List);
				Main.Quest_List[i].gameObject.layer				= Layer.Quest;
				// Rows stack 1.6 units apart downward at z -2, each named "Quest_List_00",
				// "Quest_List_01" and so on.
				Main.Quest_List[i].transform.position			= new Vector3(0.0f, i*-1.6f, -2.0f);
				Main.Quest_List[i].gameObject.AddComponent<PolygonCollider2D>().autoTiling = true;
				Main.Quest_List[i].name = "Quest_List_" + i.ToString("D2");
				
				// Each row text, reward icon, lock and amount is reparented under its row and put
				// on Layer.Quest by hand, because Set places them under Body_Game on the main
				// layer.
				Set(ref Main.Quest_Title[i],	new Vector3(0.3f, 0.3f, 1.0f), new Vector2(13.0f, 2.0f));
				Main.Quest_Title[i].alignment = TextAnchor.UpperLeft;
				Main.Quest_Title[i].transform.SetParent(Main.Quest_List[i].transform);
				Main.Quest_Title[i].transform.localPosition		= new Vector3(0.0f,  0.15f, -0.1f);
				Main.Quest_Title[i].gameObject.layer			= Layer.Quest;
				Set(ref Main.Quest_Desc[i],		new Vector3(0.3f, 0.3f, 1.0f), new Vector2(10.0f, 3.0f));
				Main.Quest_Desc[i].alignment = TextAnchor.UpperLeft;
				Main.Quest_Desc[i].transform.SetParent(Main.Quest_List[i].transform);
				Main.Quest_Desc[i].transform.localPosition		= new Vector3(-0.35f, -0.35f, -0.1f);
				Main.Quest_Desc[i].gameObject.layer				= Layer.Quest;
				Set(ref Main.Quest_Reward[i]);
				Main.Quest_Reward[i].transform.SetParent(Main.Quest_List[i].transform);
				Main.Quest_Reward[i].transform.localPosition	= new Vector3(1.5f,  0.0f, -0.1f);
				Main.Quest_Reward[i].gameObject.layer			= Layer.Quest;
				Set(ref Main.Quest_Lock[i]);
				Main.Quest_Lock[i].transform.SetParent(Main.Quest_List[i].transform);
				Main.Quest_Lock[i].transform.localPosition		= new Vector3(1.5f,  0.0f, -0.2f);
				Main.Quest_Lock[i].gameObject.layer				= Layer.Quest;
				Set(ref Main.Quest_Amount[i],	new Vector3(0.3f, 0.3f, 1.0f), new Vector2(2.0f, 2.0f));
				Main.Quest_Amount[i].transform.SetParent(Main.Quest_List[i].transform);
				Main.Quest_Amount[i].transform.localPosition	= new Vector3(1.5f,  -0.45f, -0.1f);
				Main.Quest_Amount[i].gameObject.layer			= Layer.Quest;

				// Each row has its own badge anchor, with the badge shifted by half the badge
				// sprite's size, as for the room's quest badge.
				Main.Quest_Noti_Anchor[i]	= new GameObject();
				Main.Quest_Noti_Anchor[i].transform.SetParent(Main.Quest_List[i].transform);
				Main.Quest_Noti_Anchor[i].transform.localPosition = new Vector3(1.8f,  0.3f, -0.3f);
				Set(ref Main.Quest_Notification[i],	Res.Notification);
				Main.Quest_Notification[i].transform.SetParent (Main.Quest_Noti_Anchor[i].transform);
				Main.Quest_Notification[i].transform.localPosition = new Vector3(Res.Notification.texture.width/Res.Notification.pixelsPerUnit*0.5f, 
																				 Res.Notification.texture.height/Res.Notification.pixelsPerUnit*0.5f, -0.1f);
				Main.Quest_Notification[i].gameObject.layer		= Layer.Quest;
			}

			Init_Quest = true;
		}
		
		Game_Collider(!Show);
		
		Main.Quest_BG.transform.position						= new Vector3(0.0f, 0.0f, -3.0f);
		Main.Quest_BG.enabled									= Show;
		Main.Quest_BG_Title.transform.localPosition				= new Vector3(0.0f, 2.70f, -0.1f);
		Main.Quest_BG_Title.enabled								= Show;
		// The heading is written only when shown and cleared in the hide branch.
		if (Show)	Main.Quest_BG_Title.text					= "QUEST";
		
		if (Show) {
			// Three passes map display rows to quest indices in Quest.QuestList: first completed
			// quests whose reward is unclaimed, with a badge, then incomplete ones, then claimed
			// ones in gray. With complete = {T,T,F,F} and reward = {F,T,F,F} the rows hold quests
			// 0, 2, 3, 1.
			int idx = 0;
			// not reward
			for (int i=0; i < Main.Quest_List.Length; ++i) {
				// The passes fill exactly Quest_List.Length rows only if every quest with
				// QuestReward set also has QuestComplete set.
				if (User.QuestComplete[i] && !User.QuestReward[i]) {
					Quest.QuestList[idx] = i;
					Main.Quest_Title[idx].color = Color.black;
					Main.Quest_Desc[idx].color = Color.black;
					Main.Quest_Notification[idx].enabled = true;
					idx++;
				}
			}
			// not complete
			for (int i=0; i < Main.Quest_List.Length; ++i) {
				if (!User.QuestComplete[i]) {
					Quest.QuestList[idx] = i;
					Main.Quest_Title[idx].color = Color.black;
					Main.Quest_Desc[idx].color = Color.black;
					Main.Quest_Notification[idx].enabled = false;
					idx++;
				}
			}
			// reward
			for (int i=0; i < Main.Quest_List.Length; ++i) {
				if (User.QuestReward[i]) {
					Quest.QuestList[idx] = i;
					Main.Quest_Title[idx].color = Color.gray;
					Main.Quest_Desc[idx].color = Color.gray;
					Main.Quest_Notification[idx].enabled = false;
					idx++;
				}
			}

			// Row texts are looked up through QuestList, so row i shows the quest placed there by
			// the passes above.
			for (int i=0; i < Main.Quest_List.Length; ++i) {
				Main.Quest_List[i].GetComponent<PolygonCollider2D>().enabled	= true;
				Main.Quest_Title[i].text			= Quest.Text_Title[Quest.QuestList[i],User.Language];
				// The rewarded suffix takes priority, so a claimed quest never also gets the
				// completed suffix.
				if (User.QuestReward[Quest.QuestList[i]]) {
					Main.Quest_Title[i].text		+= TextData.QuestRewarded[User.Language];
				}
				else if (User.QuestComplete[Quest.QuestList[i]]) {
					Main.Quest_Title[i].text		+= TextData.QuestCompleted[User.Language];
				}
				Main.Quest_Desc[i].text				= Quest.Text_Desc[Quest.QuestList[i],User.Language];
				// RewardType 0 shows a gem and 1 gold, each with the amount as a number. Type 2
				// uses RewardAmount as an index into Res.Shop_Item and shows the item grayed, with
				// a lock and no number. Any other type leaves the row's previous reward sprites.
				switch (Quest.RewardType[Quest.QuestList[i]]) {
				case 0:		//	gem
					Main.Quest_Reward[i].sprite			= Res.Gem;
					Main.Quest_Reward[i].color			= Color.white;
					Main.Quest_Reward[i].transform.localPosition	= new Vector3(1.5f,  0.15f, -0.1f);
					Main.Quest_Reward[i].transform.localScale		= new Vector3(1.5f, 1.5f, 1.0f);
					// A null lock sprite makes the lock draw nothing.
					Main.Quest_Lock[i].sprite			= null;
					Main.Quest_Amount[i].text			= Quest.RewardAmount[Quest.QuestList[i]].ToString();
					break;
				case 1:		//	gold
					Main.Quest_Reward[i].sprite			= Res.Gold;
					Main.Quest_Reward[i].color			= Color.white;
					Main.Quest_Reward[i].transform.localPosition	= new Vector3(1.5f,  0.15f, -0.1f);
					Main.Quest_Reward[i].transform.localScale		= new Vector3(1.5f, 1.5f, 1.0f);
					Main.Quest_Lock[i].sprite			= null;
					Main.Quest_Amount[i].text			= Quest.RewardAmount[Quest.QuestList[i]].ToString();
					break;
				case 2:		//	item
					Main.Quest_Reward[i].sprite			= Res.Shop_Item[Quest.RewardAmount[Quest.QuestList[i]]];
					Main.Quest_Reward[i].color			= Color.gray;
					Main.Quest_Reward[i].transform.localPosition	= new Vector3(1.5f,  0.0f, -0.1f);
					Main.Quest_Reward[i].transform.localScale		= new Vector3(1.0f, 1.0f, 1.0f);
					Main.Quest_Lock[i].sprite			= Res.Lock;
					Main.Quest_Amount[i].text			= string.Empty;
					break;
				}
			}
		}
		else {
			Main.Quest_BG_Title.text	= string.Empty;
			for (int i=0; i < Main.Quest_List.Length; ++i) {
				// On hide only the row colliders and texts are reset; the row sprites keep their
				// enabled state, and Cam.Quest is switched off below.
				Main.Quest_List[i].GetComponent<PolygonCollider2D>().enabled	= false;
				Main.Quest_Title[i].text			= string.Empty;
				Main.Quest_Desc[i].text				= string.Empty;
				Main.Quest_Amount[i].text			= string.Empty;
			}
		}
		Cam.Quest.transform.position							= new Vector3(0.0f, -2.3f, -10.0f);
		Cam.Quest.enabled										= Show;
	}

	/// <summary>
	/// Shows or hides the character card: Teo moves into a dialog with class, name and description,
	/// and a pencil is placed just past the name line. On hide Teo returns to the saved room spot
	/// and the speech bubble comes back only if Teo was speaking.
	/// </summary>
	public static void Show_Teo(bool Show) {
		Color c = Color.white;

		Main.screen_black.gameObject.layer							= Layer.Main;
		if (Show)	Main.screen_black.transform.position			= Vector3.zero;
		else		Main.screen_black.transform.position			= new Vector3(0.0f, 0.0f, 9.1f);
		Main.screen_black.transform.localScale						= new Vector3(10.0f, 10.0f, 1.0f);
		if (Show)	c.a = 0.5f;
		else		c.a = 0.3f;
		Main.screen_black.color = c;
		Main.screen_black.enabled									= true;
		
		Game_Collider (!Show);

		Main.Dialog.transform.position								= new Vector3(0.0f, 0.0f, -1.0f);
		Main.Dialog.size											= new Vector2(5.5f, 6.0f);
		Main.Dialog.gameObject.layer								= Layer.Main;
		Main.Dialog.enabled											= Show;

		if (Show) {
			// Teo's position is saved only while Teo is in the room (z 5, so z > 0). A second
			// shown call, with Teo already at z -2, does not overwrite the saved spot.
			if (Main.Teo.transform.position.z > 0.0f)
				Main.Teo_Pos										= Main.Teo.transform.position;
			Main.Teo.transform.position								= new Vector3(0.0f, 1.5f, -2.0f);
			Main.Teo_Face.enabled									= false;
			Main.Speak.enabled										= false;
			Main.Speak_Text.enabled									= false;
			Main.Dialog_Text.transform.position						= new Vector3(0.0f, -1.5f, -1.1f);
			Main.Dialog_Text.rectTransform.localScale				= new Vector3(0.3f, 0.3f, 1.0f);
			Main.Dialog_Text.rectTransform.sizeDelta				= new Vector2(16.0f, 10.0f);
			Main.Dialog_Text.gameObject.layer						= Layer.Main;
			Main.Dialog_Text.enabled								= true;
			// The header is class and name at rich-text size 2, then a blank line and the class
			// description.
			Main.Dialog_Text.text	= "<size=2>" + TextData.Teo_Class[User.Teo_Class, User.Language]+ " " 
										+ User.Teo_Name + "</size>\n\n" 
										+ TextData.Teo_Desc[User.Teo_Class, User.Language];
		}
		else {
			Main.Teo.transform.position								= Main.Teo_Pos;
			Main.Teo_Face.enabled									= true;
			// Main.Teo_isSpeaking decides whether the speech bubble and its text reappear.
			Main.Speak.enabled										= Main.Teo_isSpeaking;
			Main.Speak_Text.enabled									= Main.Teo_isSpeaking;
			Main.Dialog_Text.enabled								= false;
			Main.Dialog_Text.text									= string.Empty;
		}

		// The pencil offset is measured on every call, shown or not. The header's preferred width
		// is divided by the scale factor, multiplied by the text's x scale 0.3 and halved, giving
		// the distance from the centered line's middle to its right end. A width of 20 at scale
		// factor 1 gives 20 × 0.3 × 0.5 = 3.0.
		TextGenerator tg = new TextGenerator();
		TextGenerationSettings tgs = new TextGenerationSettings();
		tgs = Main.Dialog_Text.GetGenerationSettings(Main.Dialog_Text.rectTransform.rect.size);
		float txtWidth = tg.GetPreferredWidth("<size=2>" + TextData.Teo_Class[User.Teo_Class, User.Language]+ " " 
													+ User.Teo_Name + "</size>", tgs)
													/ tgs.scaleFactor * Main.Dialog_Text.rectTransform.localScale.x*0.5f;
		// The anchor uses that half width as its x at y -0.10 and z -2, relative to Body_Game.
		Main.Pencil_Anchor.transform.localPosition					= new Vector3(txtWidth, -0.10f, -2.0f);
		Main.Pencil.enabled											= Show;
		Main.Pencil.GetComponent<BoxCollider2D>().enabled			= Show;
		// The pencil is shifted by half its texture size in world units; a 64-pixel texture at 100
		// pixels per unit moves 0.32.
		Main.Pencil.transform.localPosition							= new Vector3(Res.Pencil.texture.width/Res.Pencil.pixelsPerUnit*0.5f,
																				  Res.Pencil.texture.height/Res.Pencil.pixelsPerUnit*0.5f, -0.1f);
	}

	/// <summary>
	/// Shows or hides the schedule confirmation: a short dialog in the lower half with the
	/// localized proceed prompt and Yes on the right, No on the left. It leaves screen_black
	/// untouched.
	/// </summary>
	public static void ScheduleOK(bool Show) {
		Game_Collider(!Show);
		
		// The shared dialog is set to 5.2 by 4.3 at y -2.7, and its text gets a single-line box.
		Main.Dialog.transform.position								= new Vector3(0.0f, -2.7f, -1.0f);
		Main.Dialog.size											= new Vector2(5.2f, 4.3f);
		Main.Dialog.gameObject.layer								= Layer.Main;
		Main.Dialog.enabled											= Show;
		Main.Dialog_Text.transform.position							= new Vector3(0.0f, -1.5f, -1.1f);
		Main.Dialog_Text.rectTransform.localScale					= new Vector3(0.4f, 0.4f, 1.0f);
		Main.Dialog_Text.rectTransform.sizeDelta					= new Vector2(11.0f, 1.0f);
		Main.Dialog_Text.gameObject.layer							= Layer.Main;
		Main.Dialog_Text.enabled									= Show;
		if (Show)	Main.Dialog_Text.text = TextData.Proceed[User.Language];
		else		Main.Dialog_Text.text = string.Empty;
		
		// Enabling these colliders is what lets the answer be clicked; Game creates both with
		// their colliders off.
		Main.Button_Yes.transform.position							= new Vector3(1.2f, -3.0f, -2.0f);
		Main.Button_Yes.enabled										= Show;
		Main.Button_Yes.GetComponent<PolygonCollider2D>().enabled	= Show;
		Main.Button_No.transform.position							= new Vector3(-1.2f, -3.0f, -2.0f);
		Main.Button_No.enabled										= Show;
		Main.Button_No.GetComponent<PolygonCollider2D>().enabled	= Show;
	}

	/// <summary>
	/// Shows or hides the action animation window: it swaps the music tracks while keeping the
	/// playback time, builds the window, parameter texts, shadows and skip button once, clears the
	/// texts, and offers skip only to returning players.
	/// </summary>
	public static void Anim(bool Show) {
		Color c = Color.white;
		
		Main.screen_black.gameObject.layer							= Layer.Main;
		if (Show)	Main.screen_black.transform.position			= Vector3.zero;
		else		Main.screen_black.transform.position			= new Vector3(0.0f, 0.0f, 9.1f);
		Main.screen_black.transform.localScale						= new Vector3(10.0f, 10.0f, 1.0f);
		if (Show)	c.a = 0.5f;
		else		c.a = 0.3f;
		Main.screen_black.color = c;
		Main.screen_black.enabled									= true;

		Game_Collider(!Show);

		if (Show) {
			// Passing the time across keeps the music in step: if the idle track is at 12.5 s, the
			// action track starts at 12.5 s.
			Main.BGM_Anim.time										= Main.BGM_Idle.time;
			Main.BGM_Idle.Stop();
			Main.BGM_Anim.Play();
		}
		else {
			Main.BGM_Idle.time										= Main.BGM_Anim.time;
			Main.BGM_Anim.Stop();
			Main.BGM_Idle.Play();
		}

		if (!ActAnimation.isInit) {
			Set(ref ActAnimation.Anim_Window);
			ActAnimation.Anim_Window.transform.position				= new Vector3(0.0f, 1.5f, -1.0f);

			// The up and down parameter texts are children of the window, so moving the window
			// moves them.
			Set (ref ActAnimation.Anim_ParamUp, new Vector3 (0.3f, 0.3f, 0.1f), new Vector2 (10.0f, 5.0f));
			ActAnimation.Anim_ParamUp.transform.SetParent (ActAnimation.Anim_Window.transform);
			ActAnimation.Anim_ParamUp.transform.localPosition = new Vector3 (0.8f, 0.1f, -0.2f);
			Set (ref ActAnimation.Anim_ParamDown, new Vector3 (0.3f, 0.3f, 0.1f), new Vector2 (10.0f, 6.0f));
			ActAnimation.Anim_ParamDown.transform.SetParent (ActAnimation.Anim_Window.transform);
			ActAnimation.Anim_ParamDown.transform.localPosition = new Vector3 (0.8f, -0.1f, -0.1f);

			// Each shadow is a child of its text, offset 0.03 right and down and 0.1 deeper.
			// overrideSorting gives the shadow canvas its own sorting.
			Set (ref ActAnimation.Anim_ParamUpShadow, new Vector3 (0.3f, 0.3f, 0.1f), new Vector2 (10.0f, 5.0f));
			ActAnimation.Anim_ParamUpShadow.transform.SetParent (ActAnimation.Anim_ParamUp.transform);
			ActAnimation.Anim_ParamUpShadow.GetComponent<Canvas>().overrideSorting = true;
			ActAnimation.Anim_ParamUpShadow.transform.localPosition = new Vector3 (0.03f, -0.03f, 0.1f);
			Set (ref ActAnimation.Anim_ParamDownShadow, new Vector3 (0.3f, 0.3f, 0.1f), new Vector2 (10.0f, 6.0f));
			ActAnimation.Anim_ParamDownShadow.transform.SetParent (ActAnimation.Anim_ParamDown.transform);
			ActAnimation.Anim_ParamDownShadow.GetComponent<Canvas>().overrideSorting = true;
			ActAnimation.Anim_ParamDownShadow.transform.localPosition = new Vector3 (0.03f, -0.03f, 0.1f);

			Set(ref ActAnimation.Skip,				Res.Skip);
			ActAnimation.Skip.transform.position			= new Vector3(2.0f, 0.8f, 0.0f);
			// The skip button is identified by the name "Skip______".
			ActAnimation.Skip.gameObject.AddComponent<BoxCollider2D>().autoTiling = true;
			ActAnimation.Skip.name = "Skip______";
			
			ActAnimation.isInit			= true;
		}
		
		ActAnimation.Anim_Window.enabled					= Show;
		// On hide the window sprite is cleared too, so a later show starts with no picture.
		if (!Show)
			ActAnimation.Anim_Window.sprite					= null;
		
		// All four texts are emptied on every call, shown or hidden.
		ActAnimation.Anim_ParamUp.text						= string.Empty;
		ActAnimation.Anim_ParamUp.enabled					= Show;
		ActAnimation.Anim_ParamUpShadow.text				= string.Empty;
		ActAnimation.Anim_ParamUpShadow.enabled				= Show;
		ActAnimation.Anim_ParamDown.text					= string.Empty;
		ActAnimation.Anim_ParamDown.enabled					= Show;
		ActAnimation.Anim_ParamDownShadow.text				= string.Empty;
		ActAnimation.Anim_ParamDownShadow.enabled			= Show;
		// Skip starts hidden with white color and no collider. When shown, it is enabled if the
		// class or moon phase is above 0, or if any ending has been reached. A class 0, moon 0
		// player with no endings gets no skip.
		ActAnimation.Skip.enabled							= false;
		ActAnimation.Skip.color								= Color.white;
		ActAnimation.Skip.gameObject.GetComponent<BoxCollider2D>().enabled	= false;
		if (Show) {
			if (User.Teo_Class > 0 || User.Moon_Phase > 0) {
				ActAnimation.Skip.enabled						= true;
				ActAnimation.Skip.gameObject.GetComponent<BoxCollider2D>().enabled	= true;
			}
			else {
				for (int i=0; i < User.Teo_Ending.Length; ++i) {
					if (User.Teo_Ending[i]) {
						ActAnimation.Skip.enabled				= true;
						ActAnimation.Skip.gameObject.GetComponent<BoxCollider2D>().enabled	= true;
					}
				}
			}
		}
		// isSkip is cleared on every call, shown or hidden.
		ActAnimation.isSkip									= false;
	}

	/// <summary>
	/// Shows or hides the ending gallery: a tiled background and one card per ending on
	/// Layer.Cards, which Cam.Cards shows. Reached endings show their art and title, others a plain
	/// card.
	/// </summary>
	public static void Ending(bool Show) {
		if (!init_Ending) {
			GameObject body			= new GameObject();
			body.layer				= Layer.Main;
			Main.BG_Gallery			= body.AddComponent<SpriteRenderer>();
			Main.BG_Gallery.sprite	= Res.BG_Gallery;
			// Tiled mode repeats the background sprite over a 15 by 20 area.
			Main.BG_Gallery.drawMode= SpriteDrawMode.Tiled;
			Main.BG_Gallery.size	= new Vector2(15.0f, 20.0f);
			for (int i=0; i < Main.Ending_Card.Length; ++i) {
				GameObject bodyCard		= new GameObject();
				bodyCard.layer			= Layer.Cards;
				Main.Ending_Card[i]		= bodyCard.AddComponent<SpriteRenderer>();
				Main.Ending_Card[i].sprite	= Res.Card;
				bodyCard.AddComponent<BoxCollider2D>().autoTiling = true;
				// Cards are named "Ending_00", "Ending_01" and so on.
				bodyCard.name = "Ending_" + i.ToString("D2");
				
				GameObject bodyTitle	= new GameObject();
				bodyTitle.layer			= Layer.Cards;
				bodyTitle.transform.SetParent(bodyCard.transform);
				// The title canvas has sorting order 2.
				bodyTitle.AddComponent<Canvas>().sortingOrder = 2;
				bodyTitle.AddComponent<CanvasScaler>().dynamicPixelsPerUnit = 100.0f;
				Main.Ending_Title[i]	= bodyTitle.AddComponent<Text>();
				Main.Ending_Title[i].font = Res.SysFont;
				Main.Ending_Title[i].color = Color.black;
				// Best fit lets a title shrink from size 3 down to 1 to fit its 9 by 3 box.
				Main.Ending_Title[i].resizeTextMaxSize = 3;
				Main.Ending_Title[i].resizeTextMinSize = 1;
				Main.Ending_Title[i].resizeTextForBestFit = true;
				Main.Ending_Title[i].rectTransform.sizeDelta = new Vector2 (9.0f, 3.0f);
				Main.Ending_Title[i].alignment = TextAnchor.MiddleCenter;
				Main.Ending_Title[i].transform.localPosition = new Vector3(0.0f, -4.0f, 0.0f);
				Main.Ending_Title[i].transform.localScale = new Vector3(0.5f, 0.5f, 1.0f);
			}

			init_Ending		= true;
		}
		
		Main.BG_Gallery.enabled							= Show;
		Main.BG_Gallery.transform.position				= new Vector3(0.0f, 0.0f, -9.0f);
		// In the title settings phase the background goes on the title layer so the title camera
		// shows it; in every other phase it uses the main layer.
		if (Main.phase == PhaseType.Title_Settings)	Main.BG_Gallery.gameObject.layer = Layer.Title;
		else										Main.BG_Gallery.gameObject.layer = Layer.Main;

		if (Show) {
			for (int i=0; i < Main.Ending_Card.Length; ++i) {
				// User.Teo_Ending and Res.Ending are indexed by card, so both must be at least as
				// long as Ending_Card.
				if (User.Teo_Ending[i]) {
					Main.Ending_Card[i].sprite			= Res.Ending[i];
					Main.Ending_Title[i].text			= TextData.Ending_Title[i,User.Language];
				}
				else {
					Main.Ending_Card[i].sprite			= Res.Card;
					Main.Ending_Title[i].text			= string.Empty;
				}
				// Cards start 0.5 apart along x at depth 5; Func.Ending_CardPos runs after the
				// camera is set and may move them.
				Vector3 pos						= new Vector3(i*0.5f, 0.0f, 5.0f);
				Main.Ending_Card[i].transform.position	= pos;
			}
		}
		for (int i=0; i < Main.Ending_Card.Length; ++i) {
			Main.Ending_Card[i].enabled					= Show;
			Main.Ending_Title[i].enabled				= Show;
		}
		// The card camera always starts at x -4.
		Cam.Cards.transform.position				= new Vector3(-4.0f, 0.0f, -10.0f);
		Cam.Cards.enabled							= Show;
		Func.Ending_CardPos();
	}


	//==========	Set initialize Rendering (harf:SpriteRendering)	==========
	public static void Set(ref SpriteRenderer SR, Sprite SP, ref GameObject Body, Vector3 pos) {
		// Every SpriteRenderer overload creates a new child through Set_Core, then sets sprite,
		// layer and position as given. Overloads without a parent use Main.Body_Game and the main
		// layer; those with a parent copy the parent's layer.
		Set_Core(ref SR, ref Body);
		SR.sprite			= SP;
		SR.gameObject.layer	= Body.layer;
		SR.transform.position	= pos;
	}
	/// <summary>
	/// Copying the parent's layer lets the child render with the same camera as its parent.
	/// </summary>
	public static void Set(ref SpriteRenderer SR, Sprite SP, ref GameObject Body) {
		Set_Core(ref SR, ref Body);
		SR.sprite			= SP;
		SR.gameObject.layer	= Body.layer;
	}
	/// <summary>
	/// Without a parent, the sprite goes under Main.Body_Game on the main layer.
	/// </summary>
	public static void Set(ref SpriteRenderer SR, Sprite SP, Vector3 pos) {
		Set_Core(ref SR, ref Main.Body_Game);
		SR.sprite			= SP;
		SR.gameObject.layer	= Layer.Main;
		SR.transform.position	= pos;
	}
	public static void Set(ref SpriteRenderer SR, Sprite SP) {
		Set_Core(ref SR, ref Main.Body_Game);
		SR.sprite			= SP;
		SR.gameObject.layer	= Layer.Main;
	}
	/// <summary>
	/// Body arrives by value here and is passed on by ref as the local parameter, so the caller's
	/// variable is not changed.
	/// </summary>
	public static void Set(ref SpriteRenderer SR, GameObject Body, Vector3 pos) {
		Set_Core(ref SR, ref Body);
		SR.gameObject.layer	= Body.layer;
		SR.transform.position	= pos;
	}
	public static void Set(ref SpriteRenderer SR, GameObject Body) {
		Set_Core(ref SR, ref Body);
		SR.gameObject.layer	= Body.layer;
	}
	public static void Set(ref SpriteRenderer SR, Vector3 pos) {
		Set_Core(ref SR, ref Main.Body_Game);
		SR.gameObject.layer	= Layer.Main;
		SR.transform.position	= pos;
	}
	public static void Set(ref SpriteRenderer SR) {
		Set_Core(ref SR, ref Main.Body_Game);
		SR.gameObject.layer	= Layer.Main;
	}
	/// <summary>
	/// Always creates a fresh GameObject under Body and overwrites SR, so calling it twice for the
	/// same field leaves the earlier object in the scene without a field pointing at it.
	/// </summary>
	public static void Set_Core(ref SpriteRenderer SR, ref GameObject Body) {
		GameObject body			= new GameObject();
		body.transform.SetParent (Body.transform);
		SR						= body.AddComponent<SpriteRenderer>();
	}

	//==========	Set initialize AudioSource	==========
	public static void Set(ref AudioSource Source, GameObject Body, AudioClip Clip, bool Loop) {
		// The audio overloads add the AudioSource to Body itself rather than to a child, so one
		// GameObject can hold several sources.
		Source				= Body.AddComponent<AudioSource>();
		Source.clip			= Clip;
		Source.loop			= Loop;
	}
	public static void Set(ref AudioSource Source, GameObject Body, AudioClip Clip) {
		// With no Loop argument the source does not loop; Game then sets loop on the music tracks
		// itself.
		Source				= Body.AddComponent<AudioSource>();
		Source.clip			= Clip;
		Source.loop			= false;
	}
	public static void Set(ref AudioSource Source, GameObject Body, bool Loop) {
		Source				= Body.AddComponent<AudioSource>();
		Source.loop			= Loop;
	}
	public static void Set(ref AudioSource Source, GameObject Body) {
		Source				= Body.AddComponent<AudioSource>();
		Source.loop			= false;
	}

	//==========	Dialog Text	==========
	public static void Set(ref Text TXT, LayerMask layer, Vector3 scale, Vector2 size) {
		// This text overload takes an explicit layer, which the shop rows use for Layer.Items.
		Set_Core(ref TXT);
		TXT.gameObject.layer		= layer;
		TXT.transform.localScale	= scale;
		TXT.GetComponent<RectTransform>().sizeDelta = size;
	}
	public static void Set(ref Text TXT, Vector3 scale, Vector2 size) {
		// The scale argument replaces the 0.5 local scale that Set_Core applies.
		Set_Core(ref TXT);
		TXT.gameObject.layer		= Layer.Main;
		TXT.transform.localScale	= scale;
		TXT.GetComponent<RectTransform>().sizeDelta = size;
	}
	public static void Set(ref Text TXT) {
		// Only this overload keeps Set_Core's 0.5 scale and default box size.
		Set_Core(ref TXT);
		TXT.gameObject.layer		= Layer.Main;
	}
	/// <summary>
	/// Every text gets its own world-space canvas under Main.Body_Game, whatever parent the caller
	/// later gives it. It uses 192 dynamic pixels per unit, half scale, Res.SysFont at size 1,
	/// black, aligned upper center.
	/// </summary>
	public static void Set_Core(ref Text TXT) {
		GameObject body			= new GameObject();
		body.transform.SetParent(Main.Body_Game.transform);
		Canvas canvas		= body.AddComponent<Canvas>();
		canvas.renderMode	= RenderMode.WorldSpace;
		CanvasScaler scale	= body.AddComponent<CanvasScaler>();
		scale.dynamicPixelsPerUnit = 192.0f;
		Vector3			pos;
		pos.x				= 0.5f;
		pos.y				= 0.5f;
		pos.z				= 1.0f;
		body.transform.localScale = pos;
		TXT					= body.AddComponent<Text>();
		TXT.font			= Res.SysFont;
		TXT.fontSize		= 1;
		TXT.color			= Color.black;
		TXT.alignment		= TextAnchor.UpperCenter;
	}

	/// <summary>
	/// Declared after the methods, but as a static field it is false before any Title call reads
	/// it.
	/// </summary>
	public static bool Init_Title = false;
}
