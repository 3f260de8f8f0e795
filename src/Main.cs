/*
 * Runs the game loop. Each frame, Update refreshes touch state through IO._Update, dispatches to
 * the routine for the current phase, then lets Func.MoneyDisplay run while the shown gold or gem
 * count is flagged unmatched. The public static fields hold scene objects, parallel UI arrays and
 * game state that those routines share, and the value in phase alone decides which routine runs
 * next frame. OnGUI draws a centered message box from MsgText while MsgTimer is positive, so any
 * code, such as the purchase callbacks, can show a timed notice by setting those two fields.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class Main : MonoBehaviour {

    /// <summary>
    /// Sizes the schedule slot arrays and the Schedule array below.
    /// </summary>
    public  const int                      C_ScheduleCount = 6;

    public static PhaseType                phase = PhaseType.Init;
    public static PhaseType[]              history = new PhaseType[5]{ PhaseType.Init, PhaseType.Init, PhaseType.Init, PhaseType.Init, PhaseType.Init };
    public static int                      selected = 0;

    /// <summary>
    /// While either Matched flag is false, Update calls Func.MoneyDisplay every frame.
    /// </summary>
    public static bool                     GemMatched = true;
    public static int                      GemDisplay = 0;
    public static int                      GemCountScale = 0;
    public static bool                     GoldMatched = true;
    public static int                      GoldDisplay = 0;
    public static int                      GoldCountScale = 0;

    public static bool                     AdRequested = false;

    public static AudioSource              BGM_Idle, BGM_Anim, SFX_DingDong, SFX_Click, SFX_Success, SFX_Shine, SFX_GetCoin;

    public static GameObject               Body_Prologue, Body_Title, Body_Game, Body_Shop;

    //Title
    public static SpriteRenderer           Title, TouchStart, Button_Settings;
    public static SpriteRenderer           screen_black, Dialog;
    public static SpriteRenderer           setting_Music, checkbox_Music, setting_SFX, checkbox_SFX, setting_Prologue, setting_Gallery,Button_Credits, Button_MoreGames;
    public static UnityEngine.UI.Text      Dialog_Text;

    //Game - Teo

    public static SpriteRenderer           Teo, Teo_Next, Teo_Face;
    public static SpriteRenderer           Speak;
    public static UnityEngine.UI.Text      Speak_Text;
    /// <summary>
    /// Only Teo_WalkSpeed gets the 0.5 initializer; Teo_Timer and Teo_WalkTo start at 0.
    /// </summary>
    public static float                    Teo_Timer, Teo_WalkTo, Teo_WalkSpeed = 0.5f;
    public static float                    Teo_FaceTimer;
    public static bool                     Teo_isWalking, Teo_isSpeaking, Teo_isWinking;
    public static Vector3                  Teo_Pos;

    //Game - Moon, Room, Star
    public static SpriteRenderer           Room_BG, Star_BG;
    public static SpriteRenderer           Moon, Moon_Next;
    /// <summary>
    /// The five Star arrays line up by index, one entry per star line and its parameter text.
    /// </summary>
    public static SpriteRenderer[]         Star_Line = new SpriteRenderer[5];
    public static SpriteRenderer[]         Star_LineShadow = new SpriteRenderer[5];
    public static SpriteRenderer[]         Star_LineEdge = new SpriteRenderer[5];
    public static SpriteRenderer[]         Star_LineEdgeShadow = new SpriteRenderer[5];
    public static UnityEngine.UI.Text[]    Star_Param = new UnityEngine.UI.Text[5];
    public static float                    Moon_alpha;

    //Game - UI
    public static SpriteRenderer           UI_Gold, UI_Gem;
    public static UnityEngine.UI.Text      UI_Gold_Text, UI_Gem_Text;
    public static SpriteRenderer           Btn_Quest, Notification;
    public static GameObject               Noti_Anchor;

    public static SpriteRenderer           Menu_BG, Menu1, Menu2, Room_Head, Button_Yes, Button_No;
    public static SpriteRenderer[]         Schedule_Slot_Frame = new SpriteRenderer[C_ScheduleCount];
    public static SpriteRenderer[]         Schedule_Slot = new SpriteRenderer[C_ScheduleCount];
    public static SpriteRenderer[]         Schedule_Card = new SpriteRenderer[9];
    public static GameObject               Pencil_Anchor;
    public static SpriteRenderer           Pencil;
    public static int[]                    Schedule = new int[C_ScheduleCount];
    public static bool[]                   Card_Selected = new bool[9];

    public static int                      ScheduleCount = 0;

    //Game - Shop
    public static SpriteRenderer[]         Room_Item = new SpriteRenderer[21];

    public static SpriteRenderer           Shop_BG;
    public static SpriteRenderer[]         Shop_Gold = new SpriteRenderer[3];
    public static UnityEngine.UI.Text[]    Shop_GoldText = new UnityEngine.UI.Text[3];
    public static UnityEngine.UI.Text[]    Shop_GoldPrice = new UnityEngine.UI.Text[3];
    public static SpriteRenderer[]         Shop_Gem = new SpriteRenderer[3];
    public static UnityEngine.UI.Text[]    Shop_GemText = new UnityEngine.UI.Text[3];
    public static UnityEngine.UI.Text[]    Shop_GemPrice = new UnityEngine.UI.Text[3];
    public static SpriteRenderer           Shop_Restore;

    public static SpriteRenderer[]         Shop_List = new SpriteRenderer[21];
    public static SpriteRenderer[]         Shop_Item = new SpriteRenderer[21];
    public static SpriteRenderer[]         Shop_Lock = new SpriteRenderer[21];
    public static SpriteRenderer[]         Shop_Price = new SpriteRenderer[21];
    public static UnityEngine.UI.Text[]    Shop_ItemTitle = new UnityEngine.UI.Text[21];
    public static UnityEngine.UI.Text[]    Shop_ItemEffect = new UnityEngine.UI.Text[21];
    public static UnityEngine.UI.Text[]    Shop_ItemText = new UnityEngine.UI.Text[21];
    public static UnityEngine.UI.Text[]    Shop_ItemPriceText = new UnityEngine.UI.Text[21];
    public static SpriteRenderer           ItemBuy_BG, ItemToBuy, ItemBuy_Yes, ItemBuy_No;
    public static UnityEngine.UI.Text      ItemBuy_Text;

    //Game - Quest
    public static SpriteRenderer           Quest_BG;
    public static UnityEngine.UI.Text      Quest_BG_Title;
    /// <summary>
    /// The quest arrays are all sized by Quest.Count and line up by quest index.
    /// </summary>
    public static SpriteRenderer[]         Quest_List = new SpriteRenderer[Quest.Count];
    public static UnityEngine.UI.Text[]    Quest_Title = new UnityEngine.UI.Text[Quest.Count];
    public static UnityEngine.UI.Text[]    Quest_Desc = new UnityEngine.UI.Text[Quest.Count];
    public static SpriteRenderer[]         Quest_Reward = new SpriteRenderer[Quest.Count];
    public static SpriteRenderer[]         Quest_Lock = new SpriteRenderer[Quest.Count];
    public static UnityEngine.UI.Text[]    Quest_Amount = new UnityEngine.UI.Text[Quest.Count];
    public static GameObject[]             Quest_Noti_Anchor = new GameObject[Quest.Count];
    public static SpriteRenderer[]         Quest_Notification = new SpriteRenderer[Quest.Count];


    //Gallery

    public static SpriteRenderer           BG_Gallery;
    //Ending

    public static SpriteRenderer[]         Ending_Card = new SpriteRenderer[36];
    public static UnityEngine.UI.Text[]    Ending_Title = new UnityEngine.UI.Text[36];

    public static Credits                  Credits;
    /// <summary>
    /// Counts down in seconds while the message shows and doubles as its alpha. Color components
    /// are clamped to 1, so a 3-second message stays opaque for two seconds and fades over the
    /// last.
    /// </summary>
    public static float MsgTimer = 0f;
    public static string MsgText = string.Empty;
    /// <summary>
    /// Serves OnGUI only as a template for measuring the preferred size of MsgText.
    /// </summary>
    private UnityEngine.UI.Text SampleText;
    void Start()
    {
        // Starts the dispatch in Init; OnGUI also shows no message in that phase.
        phase = PhaseType.Init;

        GameObject sampleTextGameObject = new GameObject();
        sampleTextGameObject.AddComponent<Canvas>();
        CanvasScaler scaler = sampleTextGameObject.AddComponent<CanvasScaler>();
        scaler.dynamicPixelsPerUnit = 100;
        SampleText = sampleTextGameObject.AddComponent<UnityEngine.UI.Text>();
        SampleText.font = Res.SysFont;
        // Font size 2 and the 0.13 scale are the reference that OnGUI's width and height formulas
        // convert back to world units.
        SampleText.fontSize = 2;
        SampleText.alignment = TextAnchor.MiddleCenter;
        SampleText.transform.localScale = new Vector3(0.13f, 0.13f, 1f);

    }

    void OnGUI()
    {
        if (MsgTimer > 0 && phase != PhaseType.Init)
        {
            // OnGUI runs for every GUI event; the message fades once a frame, on the repaint.
            if (Event.current.type == EventType.Repaint) MsgTimer -= Time.deltaTime;

            TextGenerator tGen = new TextGenerator();
            TextGenerationSettings genSettings = SampleText.GetGenerationSettings(SampleText.rectTransform.rect.size);

            // Screen.height * 0.5 / orthographicSize is screen pixels per world unit. For example,
            // a screen 1920 high with size 5 gives 192, so fontSize is 48 and frame is 4.8.
            float fontSize = Screen.height * 0.5f / Cam.Main.orthographicSize / 4;

            float frame = fontSize * 0.1f;
            // Preferred size divided by scaleFactor and multiplied by the 0.13 local scale gives
            // world units; multiplying by pixels per unit gives screen pixels, plus one fontSize
            // of padding.
            float wid = (tGen.GetPreferredWidth(MsgText, genSettings) / genSettings.scaleFactor) * SampleText.rectTransform.localScale.x * (Screen.height * 0.5f / Cam.Main.orthographicSize) + fontSize;
            float hei = tGen.GetPreferredHeight(MsgText, genSettings) / genSettings.scaleFactor * SampleText.rectTransform.localScale.y * (Screen.height * 0.5f / Cam.Main.orthographicSize) + fontSize;


            float posx = (Screen.width - wid) * 0.5f;
            float posy = (Screen.height - hei) * 0.5f;

            // GUI y grows downward, so these two phases draw the box a quarter screen lower.
            if (phase == PhaseType.Ending_Phase_4 || phase == PhaseType.Gallery) posy += Screen.height * 0.25f;



            // Built and destroyed within each call, since the alpha changes as MsgTimer falls.
            Texture2D texture = new Texture2D(1, 1);
            Color color_fg = Color.white;
            color_fg.a = MsgTimer;
            texture.SetPixel(0, 0, color_fg);
            texture.Apply();

            // Four white strips, each frame thick, outline the box: top, left, right, then bottom.
            GUI.DrawTexture(new Rect(posx - frame, posy - frame, wid + frame*2, frame), texture);
            GUI.DrawTexture(new Rect(posx- frame, posy, frame, hei), texture);
            GUI.DrawTexture(new Rect(posx + wid, posy, frame, hei), texture);
            GUI.DrawTexture(new Rect(posx - frame, posy + hei, wid + frame*2, frame), texture);


            Texture2D texture2 = new Texture2D(1, 1);
            Color color_bg = Color.black;
            color_bg.a = MsgTimer;
            texture2.SetPixel(0, 0, color_bg);
            texture2.Apply();
            GUI.DrawTexture(new Rect(posx, posy, wid, hei), texture2);

            GUIStyle style = new GUIStyle();
            style.fontSize = Mathf.FloorToInt(fontSize);
            style.font = Res.SysFont;
            style.normal.textColor = color_fg;
            if (phase == PhaseType.Ending_Phase_4 || phase == PhaseType.Gallery)
                style.alignment = TextAnchor.MiddleLeft;
            else
                style.alignment = TextAnchor.MiddleCenter;
            // Insets by half a fontSize on each side, which uses up exactly the padding added to
            // wid and hei.
            GUI.Label(new Rect(posx + fontSize * 0.5f, posy + fontSize * 0.5f, wid - fontSize, hei - fontSize), MsgText, style);
            Destroy(texture);
            Destroy(texture2);
        }
    }

    void Update () {

        // Runs first so every phase routine reads this frame's touch state.
        IO._Update ();


        switch (phase) {

        case PhaseType.Init:
            Phases.Init ();
            break;


        case PhaseType.Prologue:
            Phases.P_Prologue ();
            break;

        case PhaseType.Title:
            Phases.Title ();
            break;
        case PhaseType.Title_Settings:
            Phases.Settings ();
            break;
        case PhaseType.Title_Prologue:
            // Starts Res.Prologue once, guarded by loading_prologue, and logs each frame while
            // waiting; once resources are ready, it sets up the prologue if needed before running
            // it.
            if (Res.ready_prologue) {
                if (!Prologue.ready) {
                    Func.Setup_Prologue ();
                }
                Phases.P_Prologue ();
            } else {
                if (!Res.loading_prologue) {
                    StartCoroutine (Res.Prologue ());
                }else
                    Debug.Log ("Waiting for ready : " + Res.ready_prologue);
            }
            break;


        case PhaseType.TouchStart:
            Phases.TouchStart ();
            break;


        case PhaseType.InGame:
            Phases.InGame ();
            break;
        case PhaseType.InGame_Star:
            Phases.InGame_Star ();
            break;
        case PhaseType.InGame_Teo:
            Phases.InGame_Teo ();
            break;
        case PhaseType.InGame_TeoName:
            Phases.InGame_TeoName ();
            break;
        case PhaseType.InGame_Shop1:
            Phases.InGame_Shop1 ();
            break;
        case PhaseType.InGame_Shop2:
            Phases.InGame_Shop2 ();
            break;
        case PhaseType.Shop_Item_Unlock:
            Phases.Shop_Item_Unlock ();
            break;
        case PhaseType.Shop_Item_Buy:
            Phases.Shop_Item_Buy ();
            break;
        case PhaseType.Shop_IAP:
            Phases.Shop_IAP ();
            break;
        case PhaseType.InGame_Quest:
            Phases.InGame_Quest ();
            break;
        case PhaseType.InGame_Proceed:
            Phases.InGame_Proceed ();
            break;
        case PhaseType.Schedule_Animation:
            Phases.Schedule_Anim ();
            break;
        case PhaseType.InGame_MoonChange:
            Phases.InGame_MoonChange ();
            break;
        case PhaseType.InGame_AddCard:
            Phases.InGame_AddCard ();
            break;
        case PhaseType.InGame_Class_Change:
            Phases.InGame_ClassChange ();
            break;
        case PhaseType.InGame_Settings:
            Phases.Settings ();
            break;


        case PhaseType.Ending_Phase_1:
            Phases.Ending_Phase_1 ();
            break;
        case PhaseType.Ending_Phase_2:
            Phases.Ending_Phase_2 ();
            break;
        case PhaseType.Ending_Phase_3:
            Phases.Ending_Phase_3 ();
            break;
        case PhaseType.Ending_Phase_4:
            Phases.Ending_Phase_4 ();
            break;
        case PhaseType.Ending_Phase_5:
            Phases.Ending_Phase_5 ();
            break;
        case PhaseType.Ending_Phase_6:
            Phases.Ending_Phase_6 ();
            break;
        case PhaseType.Ending_Frog:
            Phases.Ending_Frog ();
            break;


        case PhaseType.Gallery:
            Phases.Gallery ();
            break;

        case PhaseType.Credits:
            Credits._Update ();
            break;
        }


        // Checked after the phase routine, so flags that routine changes this frame are acted on
        // at once.
        if (!GemMatched || !GoldMatched) Func.MoneyDisplay();


    }
}
