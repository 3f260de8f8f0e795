/*
 * Keeps each loaded asset in a public static field, so any class reads it straight from Res. Init
 * fills the game's sprites and sounds in one blocking pass, and for each array its length decides
 * how many numbered files the loop reads. ChangeTeo replaces the three face frames with those of
 * one class number and records that number in Teo_FaceNo. Prologue must run as a coroutine: it
 * loads asynchronously, sounds before toon frames, and reports through Prologue_LoadProgress and
 * the two prologue flags as it fills its arrays.
 */
using System.Collections;
using UnityEngine;

/// <summary>
/// Every sprite, sound and font the game reads, loaded from Resources. Init loads the game's own;
/// the prologue's toons and sounds stream in through the Prologue coroutine.
/// </summary>
class Res {
	// The font is ready on first use of Res, before Main.Start builds its sample text.
	public static Font			SysFont = Resources.Load<Font>("Fonts/SysFont");

	//Title
	public static Sprite		Title, TouchStart, Button_Settings;
	public static Sprite		black, white, Dialog;
	public static Sprite		setting_Music, setting_SFX, checkbox_yes, checkbox_no, setting_Prologue, setting_Gallery, Button_Credits, Button_MoreGames;

	//Sound
	public static AudioClip		BGM_Idle, BGM_Action, SFX_DingDong, SFX_Click, SFX_Success, SFX_Shine;

	//Game
	public static Sprite[]		Teo = new Sprite[20];
	/// <summary>
	/// Null until ChangeTeo first runs; each call overwrites all three entries with the frames of
	/// one class.
	/// </summary>
	public static Sprite[]		Teo_Face = new Sprite[3];
	/// <summary>
	/// Stays -1 until ChangeTeo is called, so it tells whether Teo_Face holds any frames yet.
	/// </summary>
	public static int			Teo_FaceNo = -1;
	public static Sprite		Speak, Room_BG, Room_Head;
	public static Sprite		Star_BG, Star_Line, Star_LineShadow, Star_LineEdge, Star_LineEdgeShadow;
	public static Sprite[]		Moon = new Sprite[3];
	public static Sprite		UI_Gold, UI_Gem, Notification, Pencil;
	/// <summary>
	/// One entry means Init reads only Images/UI/Quest_0.
	/// </summary>
	public static Sprite[]		Quest = new Sprite[1];
	/// <summary>
	/// Nine entries load Schedule_0 to Schedule_8.
	/// </summary>
	public static Sprite[]		Schedule = new Sprite[9];
	public static Sprite		Schedule_Slot_Frame, Menu_BG, Menu1, Menu2, Button_Yes, Button_No, Skip;
	/// <summary>
	/// Twenty-one entries load Item_00 to Item_20 from the room folder; Shop_Item reads the same
	/// numbers from the shop folder.
	/// </summary>
	public static Sprite[]		Room_Item = new Sprite[21];

	//Shop
	public static Sprite[]		Shop = new Sprite[2];
	/// <summary>
	/// Init fills Shop_Gem in the same loop, bounded by this array's length, so the two arrays must
	/// keep equal lengths for every Gem file to be read into its own slot.
	/// </summary>
	public static Sprite[]		Shop_Gold = new Sprite[3];
	public static Sprite[]		Shop_Gem = new Sprite[3];
	public static Sprite[]		Shop_Item = new Sprite[21];
	public static Sprite		Shop_List, Lock, Gold, Gem, Button_Restore;

	//Quest
	public static Sprite		Quest_List;

	//Gallery, Ending
	public static Sprite		BG_Gallery, Card;
	/// <summary>
	/// Thirty-six entries load Ending_00 to Ending_35.
	/// </summary>
	public static Sprite[]		Ending = new Sprite[36];

	//Prologue: [scene 1-6, cut 1-5, frame]
	public static Sprite[,,]	Prologue_Toon = new Sprite[7, 6, 5];
	/// <summary>
	/// Filled by Prologue before any toon frame, from Prologue_0 to Prologue_8; each entry stays
	/// null until its request completes.
	/// </summary>
	public static AudioClip[]	Prologue_SFX_Source = new AudioClip[9];
	// Frames of each cut, scene by scene.
	static int[][]				Prologue_Frames = {
		new int[] { 1, 5, 2 },
		new int[] { 1, 3, 1 },
		new int[] { 1, 4, 3 },
		new int[] { 1, 1, 3, 3, 1 },
		new int[] { 1, 3, 1 },
		new int[] { 4, 3, 1 }
	};
	/// <summary>
	/// The highest prologue phase whose assets have arrived: scene s is ready at s*10+9.
	/// </summary>
	public static int			Prologue_LoadProgress = 0;
	/// <summary>
	/// loading_prologue is true only while Prologue runs; ready_prologue turns true in the same
	/// step that clears it, with no yield between, so once loading ends no frame sees both false.
	/// </summary>
	public static bool			loading_prologue = false, ready_prologue = false;

	/// <summary>
	/// Uses the blocking Resources.Load, so every asset here is in memory when Init returns; a path
	/// with no asset leaves its field null rather than throwing.
	/// </summary>
	public static void Init() {
		Title				= Resources.Load<Sprite>("Images/Title/Title");
		TouchStart			= Resources.Load<Sprite>("Images/Title/TouchStart");
		Button_Settings		= Resources.Load<Sprite>("Images/Title/Button_Settings");
		black				= Resources.Load<Sprite>("Images/UI/black");
		white				= Resources.Load<Sprite>("Images/UI/white");
		Dialog				= Resources.Load<Sprite>("Images/UI/Dialog");
		setting_Music		= Resources.Load<Sprite>("Images/Settings/setting_Music");
		setting_SFX			= Resources.Load<Sprite>("Images/Settings/setting_SFX");
		checkbox_yes		= Resources.Load<Sprite>("Images/Settings/checkbox_yes");
		checkbox_no			= Resources.Load<Sprite>("Images/Settings/checkbox_no");
		setting_Prologue	= Resources.Load<Sprite>("Images/Settings/setting_Prologue");
		setting_Gallery		= Resources.Load<Sprite>("Images/Settings/setting_Gallery");
		Button_Credits		= Resources.Load<Sprite>("Images/Settings/Button_Credits");
		Button_MoreGames	= Resources.Load<Sprite>("Images/Settings/Button_MoreGames");

		BGM_Idle			= Resources.Load<AudioClip>("BGM/Idle");
		BGM_Action			= Resources.Load<AudioClip>("BGM/Action");
		SFX_DingDong		= Resources.Load<AudioClip>("SFX/DingDong");
		SFX_Click			= Resources.Load<AudioClip>("SFX/Click");
		SFX_Success			= Resources.Load<AudioClip>("SFX/Success");
		SFX_Shine			= Resources.Load<AudioClip>("SFX/Shine");

		// The D2 format pads to two digits, so the twenty frames are Teo_00 to Teo_19.
		for (int i = 0; i < Teo.Length; i++)
			Teo[i]			= Resources.Load<Sprite>("Images/Teo/Teo_" + i.ToString("D2"));
		Speak				= Resources.Load<Sprite>("Images/Room/Speak");
		Room_BG				= Resources.Load<Sprite>("Images/Room/Room_BG");
		Room_Head			= Resources.Load<Sprite>("Images/Room/Room_Head");
		Star_BG				= Resources.Load<Sprite>("Images/Star/Star_BG");
		Star_Line			= Resources.Load<Sprite>("Images/Star/Star_Line");
		Star_LineShadow		= Resources.Load<Sprite>("Images/Star/Star_LineShadow");
		Star_LineEdge		= Resources.Load<Sprite>("Images/Star/Star_LineEdge");
		Star_LineEdgeShadow	= Resources.Load<Sprite>("Images/Star/Star_LineEdgeShadow");
		for (int i = 0; i < Moon.Length; i++)
			Moon[i]			= Resources.Load<Sprite>("Images/Room/Moon_" + i.ToString("D1"));
		UI_Gold				= Resources.Load<Sprite>("Images/UI/UI_Gold");
		UI_Gem				= Resources.Load<Sprite>("Images/UI/UI_Gem");
		Notification		= Resources.Load<Sprite>("Images/UI/Notification");
		Pencil				= Resources.Load<Sprite>("Images/UI/Pencil");
		for (int i = 0; i < Quest.Length; i++)
			Quest[i]		= Resources.Load<Sprite>("Images/UI/Quest_" + i.ToString("D1"));
		for (int i = 0; i < Schedule.Length; i++)
			Schedule[i]		= Resources.Load<Sprite>("Images/Schedule/Schedule_" + i.ToString("D1"));
		Schedule_Slot_Frame	= Resources.Load<Sprite>("Images/Schedule/Schedule_Slot_Frame");
		Menu_BG				= Resources.Load<Sprite>("Images/Menu/Menu_BG");
		Menu1				= Resources.Load<Sprite>("Images/Menu/Menu1");
		Menu2				= Resources.Load<Sprite>("Images/Menu/Menu2");
		Button_Yes			= Resources.Load<Sprite>("Images/UI/Button_Yes");
		Button_No			= Resources.Load<Sprite>("Images/UI/Button_No");
		Skip				= Resources.Load<Sprite>("Images/UI/Skip");
		for (int i = 0; i < Room_Item.Length; i++)
			Room_Item[i]	= Resources.Load<Sprite>("Images/Room/Item_" + i.ToString("D2"));

		for (int i = 0; i < Shop.Length; i++)
			Shop[i]			= Resources.Load<Sprite>("Images/Shop/Shop_" + i.ToString("D1"));
		for (int i = 0; i < Shop_Gold.Length; i++) {
			Shop_Gold[i]	= Resources.Load<Sprite>("Images/Shop/Gold_" + i.ToString("D1"));
			Shop_Gem[i]		= Resources.Load<Sprite>("Images/Shop/Gem_" + i.ToString("D1"));
		}
		for (int i = 0; i < Shop_Item.Length; i++)
			Shop_Item[i]	= Resources.Load<Sprite>("Images/Shop/Item_" + i.ToString("D2"));
		Shop_List			= Resources.Load<Sprite>("Images/Shop/Shop_List");
		Lock				= Resources.Load<Sprite>("Images/Shop/Lock");
		Gold				= Resources.Load<Sprite>("Images/Shop/Gold");
		Gem					= Resources.Load<Sprite>("Images/Shop/Gem");
		Button_Restore		= Resources.Load<Sprite>("Images/Shop/Button_Restore");

		Quest_List			= Resources.Load<Sprite>("Images/Quest/Quest_List");

		BG_Gallery			= Resources.Load<Sprite>("Images/Ending/BG_Gallery");
		Card				= Resources.Load<Sprite>("Images/Ending/Card");
		for (int i = 0; i < Ending.Length; i++)
			Ending[i]		= Resources.Load<Sprite>("Images/Ending/Ending_" + i.ToString("D2"));
	}

	/// <summary>
	/// Loads the face frames of class No. Teo_FaceNo remembers which class they belong to.
	/// </summary>
	public static void ChangeTeo(int No) {
		// With No = 3 this reads Face_03_0, Face_03_1 and Face_03_2; Teo_FaceNo changes only after
		// all three are loaded.
		for (int i = 0; i < Teo_Face.Length; i++)
			Teo_Face[i] = Resources.Load<Sprite>("Images/Teo/Face_" + No.ToString("D2") + "_" + i.ToString("D1"));
		Teo_FaceNo = No;
	}

	/// <summary>
	/// Streams the prologue in: its sounds first, then scene by scene, raising
	/// Prologue_LoadProgress as each scene arrives so the scenes already there can play.
	/// </summary>
	public static IEnumerator Prologue() {
		loading_prologue = true;
		for (int i = 0; i < Prologue_SFX_Source.Length; i++) {
			// Yielding the request lets the coroutine resume once the clip has loaded; the as cast
			// leaves null if the path holds no clip.
			ResourceRequest req = Resources.LoadAsync<AudioClip>("SFX/Prologue/Prologue_" + i.ToString("D1"));
			yield return req;
			Prologue_SFX_Source[i] = req.asset as AudioClip;
		}
		// Scenes and cuts count from 1 to match the file names and the first two indices of
		// Prologue_Toon, so index 0 of those dimensions is never filled and Prologue_Frames is
		// read at s-1 and c-1.
		for (int s = 1; s <= Prologue_Frames.Length; s++) {
			for (int c = 1; c <= Prologue_Frames[s-1].Length; c++) {
				// Example: scene 4, cut 3 has three frames, read as Toon_4_3_0 to Toon_4_3_2; the
				// largest count, five in scene 1 cut 2, just fits the last dimension.
				for (int f = 0; f < Prologue_Frames[s-1][c-1]; f++) {
					ResourceRequest req = Resources.LoadAsync<Sprite>("Images/Prologue/Toon_" + s + "_" + c + "_" + f);
					yield return req;
					Prologue_Toon[s, c, f] = req.asset as Sprite;
				}
			}
			// Raised only after every cut of the scene has arrived: 19 after scene 1, 69 after
			// scene 6.
			Prologue_LoadProgress = s * 10 + 9;
		}
		ready_prologue = true;
		loading_prologue = false;
	}
}
