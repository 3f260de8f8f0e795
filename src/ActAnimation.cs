/*
 * Plays the animation for one scheduled action, frame by frame, then awards its stat changes and a
 * randomly drawn card and moves on to the next schedule slot. _update is the only entry point. The
 * shared phase counter drives a load step (0) and a setup step (1), and from 2 upward it also
 * serves as the sub-state of the Action00–Action08 routine that ActNo selects. After 6 seconds of
 * animation, CardDisplay draws the card and calls ParamUp, and ParamDisplay animates the stat
 * text. The action ends past 8 seconds on a frame where the routine has set OK, and touching the
 * skip button jumps straight to the results.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// All state is static, so one action animation runs at a time and every field keeps its value
/// between calls to _update.
/// </summary>
class ActAnimation : MonoBehaviour
{
    // 各種スプライト変数
    public static SpriteRenderer Anim_Window;
    /// <summary>
    /// The two shadow texts receive the same strings as Anim_ParamUp and Anim_ParamDown in ParamUp,
    /// and ParamDisplay colours them white.
    /// </summary>
    public static Text Anim_ParamUp;
    public static Text Anim_ParamDown;
    public static Text Anim_ParamUpShadow;
    public static Text Anim_ParamDownShadow;
    public static SpriteRenderer Skip; 
    /// <summary>
    /// Frame slots for the current action. 15 covers the largest count in AnimInfo (action 7) as
    /// well as the 13 frames of the special ending.
    /// </summary>
    public static Sprite[] Anim_Sprite = new Sprite[15];
    public static bool isInit = false;

    // 各行動クラス
    public static int[] AnimInfo = { 4, 4, 7, 8, 4, 4, 6, 15, 6 };

    // 現在位置x0～x1
    public static int SpriteNo = 0;

    // スキップ中？
    public static bool isSkip = false;
    /// <summary>
    /// Set once the skip results have been applied, so the one-time work in the skip branch runs
    /// only once per action.
    /// </summary>
    public static bool isSkipped = false;

    /// <summary>
    /// Created on the first skip and reused afterwards; init_ParamSkipper records that it exists.
    /// </summary>
    public static Skip_Param ParamSkipper;
    public static bool init_ParamSkipper = false;

    // 位相
    public static int phase = 0;
    // 行動特性
    public static int[] AnimPhase = { 1, 2, 3, 4, 5, 6, 7, 8, 9 };

    /// <summary>
    /// Countdown to the next frame change. Each Action routine acts only when it drops below zero,
    /// then reloads it with that frame's duration.
    /// </summary>
    public static float timer = 0f;
    /// <summary>
    /// Seconds since the action's animation started, scaled by SpeedUp. Past 6 the results show,
    /// and past 8 the action may end.
    /// </summary>
    public static float timer_anim = 0f;
    /// <summary>
    /// _update resets this multiplier to 1 at the start of every frame.
    /// </summary>
    public static float SpeedUp;

    public static float timer_Param = 0f;

    /// <summary>
    /// An Action routine sets this on a frame where the action may end. _update clears it on every
    /// frame that does not end the action, so it only counts on the frame it was set.
    /// </summary>
    public static bool OK = false;

    /// <summary>
    /// True once this action's card has been drawn and its stat changes applied. It keeps both the
    /// normal path and the skip path from doing either step twice.
    /// </summary>
    public static bool CardGen = false;
    /// <summary>
    /// Drives the card flight from 0 to 1 in CardDisplay, and the 0.5 second wait after a skip.
    /// </summary>
    public static float CardTimer = 0f;
    /// <summary>
    /// Where the card flies to: its schedule slot position, pulled forward to z = -2.
    /// </summary>
    public static Vector3 CardPos;

    /// <summary>
    /// While this is set, skipping is disabled, no card or stat text is shown, and the action leads
    /// into the ending phase instead of the next slot.
    /// </summary>
    public static bool FrogEnding = false;

    /// <summary>
    /// Called every frame with the current action number. Touch handling runs first in every phase,
    /// then exactly one of the load, setup, skip or animation branches runs.
    /// </summary>
    public static void _update(int ActNo)
    {
        SpeedUp = 1;

        // スキップボタンタッチ判定
        if (IO.Began)
        {
            // The ray cast fills IO.ColName, which decides between a skip and a coin pickup.
            IO.Cast(Cam.Main, Layer.Main); // タッチ判定射出
            if (IO.ColName.StartsWith("Skip"))
            {
                // Greys the button. Nothing in this class resets isSkip, so the actions that
                // follow also take the skip branch.
                Skip.color = new Vector4(0.5f, 0.5f, 0.5f, 1); // OFFボタン
                isSkip = true; // スキップ
            }
            else
            {
                // Any other touch spawns a coin effect at the touched world point. The coin sound
                // is rewound before playing, so rapid taps each replay it from the start.
                GameObject go = new GameObject();
                go.layer = Layer.Main;
                GetMoney GM = go.AddComponent<GetMoney>();
                GM.Assign(Cam.Main.ScreenToWorldPoint(IO.Origin));
                Main.SFX_GetCoin.Stop();
                Main.SFX_GetCoin.time = 0;
                Main.SFX_GetCoin.Play();

                // Each tap pays 1 gold, or 2 when item slot 4 holds the value 3.
                int coins = 1;
                if (User.Item[4] == 3)
                {
                    coins *= 2;
                }
                User.Gold(coins);
            }
        }

        // 行動画像パターンロード
        if (phase == 0)
        {
            // Rolls a 5% chance of the special ending each time action 7, the only one with the
            // ending's frames, starts, only when stat 3 is above 149 and stat 1 is below 51; once
            // set, nothing in this class clears the flag.
            if (ActNo == 7 && User.Teo_Param[3] > 149 && User.Teo_Param[1] < 51 && Random.Range(0, 100) < 5)
            {
                FrogEnding = true;
                User.QuestComplete[6] = true;
            }
            // Load runs after the roll because the special ending uses a different frame set.
            Load(ActNo);
            // Resets the per-action state left over from the previous slot.
            SpriteNo = 0;
            timer_Param = 0;
            CardGen = false;
            isSkipped = false;
            phase++;
        }
        else if (phase == 1)
        {
            // スプライト初期化
            Anim_Window.sprite = Anim_Sprite[SpriteNo];
            // A timer of 0.1 shows the first frame briefly before the routine picks the next one.
            Anim_Window.enabled = true;
            timer = 0.1f;

            // アニメーションタイマー
            timer_anim = 0f;

            // phase becomes 2, the starting sub-state that every Action routine expects.
            phase++;
        }
        // スキップ
        else if (isSkip && !FrogEnding)
        {
            // Skip results are applied once; later frames only wait out the 0.5 second delay
            // below.
            if (!isSkipped)
            {
                // 画面上のカードを即時終了
                if (CardGen)
                {
                    // CardDisplay has already drawn the card and applied the stats, so only the
                    // card is handed to Skip_AddCard, with a zero timer.
                    GameObject go = new GameObject();
                    go.AddComponent<Skip_AddCard>();
                    go.GetComponent<Skip_AddCard>().Assign(Main.ScheduleCount, 0);
                }
                else
                {
                    // Applies the stat changes first, so their texts can be handed to the param
                    // skipper before they are cleared.
                    ParamUp(ActNo);
                    // パラメータ文即時終了
                    if (init_ParamSkipper)
                    {
                        ParamSkipper.Assign(Anim_ParamUp.text, Color.red);
                        ParamSkipper.Assign(Anim_ParamDown.text, Color.blue);
                    }
                    else
                    {
                        GameObject go = new GameObject();
                        ParamSkipper = go.AddComponent<Skip_Param>();
                        ParamSkipper.Assign(Anim_ParamUp.text, Color.red);
                        ParamSkipper.Assign(Anim_ParamDown.text, Color.blue);
                        init_ParamSkipper = true;
                    }

                    // Clearing the texts lets the check below route later frames to ParamDisplay.
                    Anim_ParamUp.text = string.Empty;
                    Anim_ParamUpShadow.text = string.Empty;
                    Anim_ParamDown.text = string.Empty;
                    Anim_ParamDownShadow.text = string.Empty;

                    // カード生成
                    int i, tmp = Random.Range(0, 100);
                    // The 0–99 roll walks through this action's weights, subtracting each one
                    // until the remainder falls under a weight. With weights 50, 30, 20, a roll of
                    // 65 becomes 15 at the second weight and picks card 1. If the weights total
                    // under 100 and the roll passes them all, the slot keeps its previous value.
                    for (i = 0; i < 9; i++)
                    {
                        if (tmp < GameData.Act_CardGen[ActNo, i])
                        {
                            User.Card[Main.ScheduleCount] = i;
                            break;
                        }
                        tmp -= GameData.Act_CardGen[ActNo, i];
                    }

                    // カード表示
                    Main.Schedule_Card[Main.ScheduleCount].sprite = Res.Schedule[User.Card[Main.ScheduleCount]];
                    // Same starting pose as in CardDisplay: centred at y 1.5 and at scale 0.2.
                    Main.Schedule_Card[Main.ScheduleCount].transform.position = new Vector3(0, 1.5f, -2);
                    Main.Schedule_Card[Main.ScheduleCount].enabled = true;
                    Main.Schedule_Card[Main.ScheduleCount].transform.localScale = new Vector3(0.2f, 0.2f, 1);
                    CardPos = Position.Schedule_Card[Main.ScheduleCount];
                    CardPos.z = -2;
                    Main.SFX_Shine.Play();
                    CardTimer = 0f;
                    CardGen = true;

                    // 即時スケジュールに加算
                    GameObject go2 = new GameObject();
                    go2.AddComponent<Skip_AddCard>();
                    go2.GetComponent<Skip_AddCard>().Assign(Main.ScheduleCount, CardTimer);
                }

                // Restarts the delay count used below, whichever branch ran.
                CardTimer = 0f;
                isSkipped = true;
            }

            // (ステ文表示)
            if (Anim_ParamUp.text == string.Empty)
            {
                // ParamDisplay runs with the timer_anim value at the moment of the skip, because
                // this branch does not advance it.
                ParamDisplay();
            }

            CardTimer += Time.deltaTime;
            if (CardTimer > 0.5f)
            {
                // スケジュール終了
                Main.ScheduleCount++;
                // After 0.5 seconds the slot counts as done, and phase 0 starts the next action.
                phase = 0;
                CardTimer = 0;
            }
        }
        // アニメーション
        else
        {
            // スプライト更新
            timer -= Time.deltaTime * SpeedUp;
            // Each routine checks timer, advances phase and SpriteNo, and sets OK when the action
            // may end on this frame. An ActNo outside 0–8 animates nothing.
            switch (ActNo)
            {
                case 0: Action00(); break;
                case 1: Action01(); break;
                case 2: Action02(); break;
                case 3: Action03(); break;
                case 4: Action04(); break;
                case 5: Action05(); break;
                case 6: Action06(); break;
                case 7: Action07(); break;
                case 8: Action08(); break;
            }

            // パラメータ
            timer_Param -= Time.deltaTime * SpeedUp;

            // アニメーションタイマー加算
            timer_anim += Time.deltaTime * SpeedUp;

            // 行動終了時に画面遷移演出

            if (timer_anim > 6)
            {
                // (ステ文表示)
                if (!FrogEnding)
                {
                    // CardDisplay goes first because its first call draws the card and runs
                    // ParamUp, which fills the texts that ParamDisplay animates.
                    CardDisplay(ActNo);
                    ParamDisplay();
                }
            }
            else
            {
                // カード画像を手前に置いたまま保持 
                if (Main.ScheduleCount > 0)
                {
                    // Until the results start, the previous slot's card is kept at its slot
                    // position.
                    Main.Schedule_Card[Main.ScheduleCount - 1].transform.position = Position.Schedule_Card[Main.ScheduleCount - 1];
                }
            }

            // The action ends only when timer_anim is past 8 and OK was set on this same frame,
            // because the else branch clears OK. For example, Action02 sets OK only when a full
            // dance loop ends, so the dance runs on until a loop finishes after the 8 second mark.
            if (timer_anim > 8 && OK)
            {
                if (FrogEnding)
                {
                    // The special ending switches the overlay sprite to white and sets a 5 second
                    // phase timer; the slot count is left unchanged.
                    Main.screen_black.sprite = Res.white;
                    Phases.TmpTimer = 5f;
                    Func.Phase(PhaseType.Ending_Frog);
                }
                else
                {
                    // phase 0 loads the frames for the next slot on the following call.
                    phase = 0;
                    Main.ScheduleCount++;
                }
            }
            else
            {
                // Shows the frame chosen on this call. On the frame that ends the action this is
                // skipped, so the last shown frame stays.
                Anim_Window.sprite = Anim_Sprite[SpriteNo];
                OK = false;
            }
        }
    }

    /// <summary>
    /// Rolls and applies the stat changes for ActNo. Gains go to the red up text and losses to the
    /// blue down text, one line per stat.
    /// </summary>
    public static void ParamUp(int ActNo)
    {
        Anim_ParamUp.text = string.Empty;
        Anim_ParamDown.text = string.Empty;

        for (int i = 0; i < User.Teo_Param.Length; i++)
        {
            int amount;
            // Gains are scaled by the stat's boost and a 0.6–1 roll; losses get only the roll.
            // CeilToInt rounds toward positive, so 10 × 1.5 × 0.8 gives 12, while -5 × 0.7 = -3.5
            // becomes -3.
            if (GameData.Act_Param[ActNo, i] > 0)
            {
                amount = Mathf.CeilToInt(GameData.Act_Param[ActNo, i] * User.Teo_ParamBoost[i] * Random.Range(0.6f, 1f));
            }
            else
            {
                amount = Mathf.CeilToInt(GameData.Act_Param[ActNo, i] * Random.Range(0.6f, 1));
            }

            // When item slot 7 holds the value 3, losses are raised to 0.
            if (User.Item[7] == 3)
            {
                amount = Mathf.Max(amount, 0);
            }

            // A change of zero adds no line.
            if (amount > 0)
                Anim_ParamUp.text += TextData.ParamShort[i] + " +" + amount.ToString() + "\n";

            if (amount < 0)
                Anim_ParamDown.text += TextData.ParamShort[i] + amount.ToString() + "\n";

            // The result is then clamped to 0–666, so any part of a gain beyond 666 is lost.
            User.Teo_Param[i] += amount;

            // 限界値処理
            if (User.Teo_Param[i] > 666)
                User.Teo_Param[i] = 666;
            if (User.Teo_Param[i] < 0)
                User.Teo_Param[i] = 0;
        }

        // The shadow texts copy the final strings once every stat has been processed.
        Anim_ParamUpShadow.text = Anim_ParamUp.text;
        Anim_ParamDownShadow.text = Anim_ParamDown.text;
        Func.DrawStar(true);
    }

    /// <summary>
    /// Animates the stat texts from timer_anim, and clears them once it passes 8.
    /// </summary>
    public static void ParamDisplay()
    {
        if (timer_anim > 8)
        {
            Anim_ParamUp.text = string.Empty;
            Anim_ParamUpShadow.text = string.Empty;
            Anim_ParamDown.text = string.Empty;
            Anim_ParamDownShadow.text = string.Empty;
        }
        else
        {
            // Both texts pulse with |sin(2πt)|, fading to zero every half second, while the
            // shadows stay opaque white.
            Color color_blue = Color.blue;
            Color color_red = Color.red;
            Color color_shadow = Color.white;

            // 表示変更
            color_blue.a = Mathf.Abs(Mathf.Sin(timer_anim * 2f * Mathf.PI));
            color_red.a = color_blue.a;
            Anim_ParamUp.color = color_red;
            Anim_ParamUpShadow.color = color_shadow;
            Anim_ParamDown.color = color_blue;
            Anim_ParamDownShadow.color = color_shadow;

            // 移動変更
            Vector3 tmp = Anim_ParamUp.transform.localPosition;
            // The gain text rises from y 0.1 at t = 6 to its cap of 0.7 at t = 7 (0.6 × 1 + 0.1).
            tmp.y = Mathf.Min((timer_anim - 6) * 0.6f + 0.1f, 0.7f);
            Anim_ParamUp.transform.localPosition = tmp;
            tmp = Anim_ParamDown.transform.localPosition;
            // The loss text slides right until x reaches 1.3 at t = 7.3. It also bounces with
            // |cos(2πt)| times a height that shrinks from 1 at t = 6 to 0 at t = 7, after which it
            // rests at y -1.65.
            tmp.x = Mathf.Min(timer_anim - 6, 1.3f);
            tmp.y = Mathf.Abs(Mathf.Cos(timer_anim * 2f * Mathf.PI)) * Mathf.Max(7 - timer_anim, 0) - 1.65f;
            Anim_ParamDown.transform.localPosition = tmp;
        }
    }

    /// <summary>
    /// On its first call for an action, draws and shows the card and applies ParamUp. Every call
    /// then moves the card along its flight to the slot.
    /// </summary>
    public static void CardDisplay(int ActNo)
    {
        if (!CardGen)
        {
            // カード生成
            int i, tmp = Random.Range(0, 100);
            // Same weighted draw as in the skip branch of _update.
            for (i = 0; i < 9; i++)
            {
                if (tmp < GameData.Act_CardGen[ActNo, i])
                {
                    User.Card[Main.ScheduleCount] = i;
                    break;
                }
                tmp -= GameData.Act_CardGen[ActNo, i];
            }

            // カード表示
            Main.Schedule_Card[Main.ScheduleCount].sprite = Res.Schedule[User.Card[Main.ScheduleCount]];
            Main.Schedule_Card[Main.ScheduleCount].transform.position = new Vector3(0, 1.5f, -2);
            Main.Schedule_Card[Main.ScheduleCount].enabled = true;
            Main.Schedule_Card[Main.ScheduleCount].transform.localScale = new Vector3(0.2f, 0.2f, 1);
            CardPos = Position.Schedule_Card[Main.ScheduleCount];
            CardPos.z = -2;
            Main.SFX_Shine.Play();
            CardTimer = 0f;
            CardGen = true;
            // The stats are applied here, once, together with the card draw.
            ParamUp(ActNo);
        }

        // CardTimer grows 1.5 times as fast as timer_anim, so the flight lasts about 0.67 seconds.
        if (CardTimer < 1f)
        {
            Vector3 tmpPos;
            // x moves linearly from 0 to the slot's x.
            tmpPos.x = CardPos.x * CardTimer;
            if (CardTimer < 0.6f)
            {
                // For the first 0.6 of the flight, the card hops from y 1.5 up to 2.0 at 0.3 and
                // back to 1.5 at 0.6.
                tmpPos.y = Mathf.Sin(CardTimer * 0.5f / 0.3f * Mathf.PI) * 0.5f + 1.5f;
            }
            else
            {
                // Then it descends to the slot. At 0.6, (1 - 0.6)π is 72°, so the factor is 0 and
                // y stays at 1.5 with no jump; at 1 the factor is 1 and y reaches CardPos.y.
                tmpPos.y = (CardPos.y - 1.5f) * ((Mathf.Sin(72f / 180f * Mathf.PI) - Mathf.Sin((1 - CardTimer) * Mathf.PI)) / Mathf.Sin(72f / 180f * Mathf.PI)) + 1.5f;
            }
            tmpPos.z = -2;
            Main.Schedule_Card[Main.ScheduleCount].transform.position = tmpPos;
            Vector3 tmpScale;
            // Scale grows from 0.2 to 0.8, then snaps to 1 when the flight ends.
            tmpScale.x = CardTimer * 0.6f + 0.2f;
            tmpScale.y = tmpScale.x;
            tmpScale.z = 1;
            Main.Schedule_Card[Main.ScheduleCount].transform.localScale = tmpScale;
            CardTimer += Time.deltaTime * SpeedUp * 1.5f;
        }
        else
        {
            // After the flight, the card is held at its slot at full size.
            Main.Schedule_Card[Main.ScheduleCount].transform.position = CardPos;
            Main.Schedule_Card[Main.ScheduleCount].transform.localScale = Vector3.one;
        }
    }

    /// <summary>
    /// Loads the action's frames from Resources into Anim_Sprite by path. Slots beyond the loaded
    /// count keep the frames of earlier actions.
    /// </summary>
    public static void Load(int ActNo)
    {
        // カエルの告白展開
        if (FrogEnding)
        {
            // The special ending reuses the action's first five frames and adds eight of its own,
            // 5–12, from the "b" files.
            for (int i = 0; i < 5; i++)
            {
                Anim_Sprite[i] = Resources.Load<Sprite>("Images/Action/action_" + ActNo.ToString("D2") + "_" + i.ToString("D1"));
            }
            // 単独画像
            for (int i = 5; i < 13; i++)
            {
                // D1 only sets a minimum digit count, so index 12 prints as 12.
                Anim_Sprite[i] = Resources.Load<Sprite>("Images/Action/action_" + ActNo.ToString("D2") + "b_" + i.ToString("D1"));
            }
        }
        else
        {
            // 画像ロード
            for (int i = 0; i < AnimInfo[ActNo]; i++)
            {
                Anim_Sprite[i] = Resources.Load<Sprite>("Images/Action/action_" + ActNo.ToString("D2") + "_" + i.ToString("D1"));
            }
        }
    }

    /// <summary>
    /// 初期行動アニメーション
    /// </summary>
    public static void Action00()
    {
        // When the frame expires, 10% of the time a pose is held: sprite 2 for 0.5 s (4% overall)
        // or sprite 3 for 1 s (6% overall). Otherwise sprites 0 and 1 alternate every 0.1 s. OK is
        // set on every change, so the action can end at any frame switch.
        if (timer < 0)
        {
            if (Random.Range(0, 100) < 10)
            {
                if (Random.Range(0, 100) < 40)
                {
                    SpriteNo = 2;
                    timer = 0.5f;
                }
                else
                {
                    SpriteNo = 3;
                    timer = 1f;
                }
            }
            else
            {
                if (SpriteNo == 0)
                {
                    SpriteNo = 1;
                }
                else
                {
                    SpriteNo = 0;
                }
                timer = 0.1f;
            }
            OK = true;
        }
    }

    /// <summary>
    /// MP回復行動アニメーション
    /// </summary>
    public static void Action01()
    {
        // Cycles through sprites 0–3 every 0.25 s, and the action may end at any change.
        if (timer < 0)
        {
            timer = 0.25f;
            SpriteNo++;
            if (SpriteNo == 4)
            {
                SpriteNo = 0;
            }
            OK = true;
        }
    }

    /// <summary>
    /// ダンス行動アニメーション
    /// </summary>
    public static void Action02()
    {
        // From 3 to 8 the default case flips SpriteNo between 0 and 2. Steps 9–11 show 2, 3 and 4,
        // and 12–17 alternate 5 and 6, with the last held 0.5 s. Step 18 returns to frame 0 and
        // phase 2 and is the only place OK is set, so the action ends only between full loops.
        if (timer < 0)
        {
            phase++;
            timer = 0.2f;
            switch (phase)
            {
                case 18:
                    SpriteNo = 0;
                    phase = 2;
                    OK = true;
                    break;
                case 17:
                    SpriteNo = 6;
                    timer = 0.5f;
                    break;
                case 16:
                    SpriteNo = 5;
                    break;
                case 15:
                    SpriteNo = 6;
                    break;
                case 14:
                    SpriteNo = 5;
                    break;
                case 13:
                    SpriteNo = 6;
                    break;
                case 12:
                    SpriteNo = 5;
                    break;
                case 11:
                    SpriteNo = 4;
                    break;
                case 10:
                    SpriteNo = 3;
                    break;
                case 9:
                    SpriteNo = 2;
                    break;
                default:
                    SpriteNo = (2 - SpriteNo);
                    break;
            }
        }
    }

    /// <summary>
    /// 耕り行動アニメーション
    /// </summary>
    public static void Action03()
    {
        // Steps 3–8 flip sprites 0 and 1, step 9 holds 1 for 0.3 s, and 10–13 run through 2–5.
        // Then 7 and 6 alternate, with holds of 0.5 s at step 14 and 0.7 s at step 18. Step 19
        // restarts at phase 2 with OK set, so the action ends only between loops.
        if (timer < 0)
        {
            timer = 0.1f;
            phase++;
            switch (phase)
            {
                case 19:
                    SpriteNo = 0;
                    phase = 2;
                    OK = true;
                    break;
                case 18:
                    SpriteNo = 7;
                    timer = 0.7f;
                    break;
                case 17:
                    SpriteNo = 6;
                    break;
                case 16:
                    SpriteNo = 7;
                    break;
                case 15:
                    SpriteNo = 6;
                    break;
                case 14:
                    SpriteNo = 7;
                    timer = 0.5f;
                    break;
                case 13:
                    SpriteNo = 5;
                    break;
                case 12:
                    SpriteNo = 4;
                    break;
                case 11:
                    SpriteNo = 3;
                    break;
                case 10:
                    SpriteNo = 2;
                    break;
                case 9:
                    SpriteNo = 1;
                    timer = 0.3f;
                    break;
                default:
                    SpriteNo = (1 - SpriteNo);
                    break;
            }
        }
    }

    /// <summary>
    /// 手を降る行動アニメーション
    /// </summary>
    public static void Action04()
    {
        // Phases 2–5 form a random walk over sprites 0–3 every 0.2 s. From 3 it moves up 40% of
        // the time, from 4 it moves back 30% of the time, and the ends at 2 and 5 always turn
        // around.
        if (timer < 0)
        {
            timer = 0.2f;
            switch (phase)
            {
                case 2:
                    SpriteNo = 1;
                    phase++;
                    break;
                case 3:
                    if (Random.Range(0, 100) < 40)
                    {
                        SpriteNo = 2;
                        phase++;
                    }
                    else
                    {
                        SpriteNo = 0;
                        phase--;
                    }
                    break;
                case 4:
                    if (Random.Range(0, 100) < 30)
                    {
                        SpriteNo = 1;
                        phase--;
                    }
                    else
                    {
                        SpriteNo = 3;
                        phase++;
                    }
                    break;
                case 5:
                    SpriteNo = 2;
                    phase--;
                    break;
            }
            OK = true;
        }
    }

    /// <summary>
    /// 綱引き行動アニメーション
    /// </summary>
    public static void Action05()
    {
        // The second Random.Range in each case is an independent roll, so from phase 3 the odds
        // are 50% back to 2, 35% (50% × 70%) jump to 10, and 15% go on to 4. Phases 4–9 alternate
        // sprites 3 and 2 through the default case until 10, which branches again; 11 returns to
        // 10.
        if (timer < 0)
        {
            timer = 0.2f;
            switch (phase)
            {
                case 2:
                    SpriteNo = 1;
                    phase++;
                    break;
                case 3:
                    if (Random.Range(0, 100) < 50)
                    {
                        SpriteNo = 0;
                        phase--;
                    }
                    else if (Random.Range(0, 100) < 70)
                    {
                        SpriteNo = 2;
                        phase = 10;
                    }
                    else
                    {
                        SpriteNo = 2;
                        phase++;
                    }
                    break;
                case 10:
                    if (Random.Range(0, 100) < 50)
                    {
                        SpriteNo = 3;
                        phase++;
                    }
                    else if (Random.Range(0, 100) < 70)
                    {
                        SpriteNo = 1;
                        phase = 2;
                    }
                    else
                    {
                        SpriteNo = 1;
                        phase = 4;
                    }
                    break;
                case 11:
                    SpriteNo = 2;
                    phase--;
                    break;
                default:
                    SpriteNo = ((phase + 1) % 2) + 2;
                    phase++;
                    break;
            }
            OK = true;
        }
    }

    /// <summary>
    /// な-んかやっちゃったよ行動アニメーション
    /// </summary>
    public static void Action06()
    {
        // Phases 2 and 3 swing between sprites 0 and 1 with 0.4 s holds, but 40% of the time phase
        // 2 jumps to 4 instead. From 4 the default case shows sprite phase - 1, so 4 shows 3 and 6
        // shows 5. Phase 5 shows 4 (70%) or drops back to sprite 0 and phase 2, and phase 7 loops
        // to sprite 2 and phase 4.
        if (timer < 0)
        {
            timer = 0.2f;
            switch (phase)
            {
                case 2:
                    if (Random.Range(0, 100) < 60)
                    {
                        SpriteNo = 1;
                        phase++;
                        timer = 0.4f;
                    }
                    else
                    {
                        SpriteNo = 2;
                        phase = 4;
                    }
                    break;
                case 3:
                    SpriteNo = 0;
                    phase--;
                    timer = 0.4f;
                    break;
                case 5:
                    if (Random.Range(0, 100) < 70)
                    {
                        SpriteNo = phase - 1;
                        phase++;
                    }
                    else
                    {
                        SpriteNo = 0;
                        phase = 2;
                        timer = 0.4f;
                    }
                    break;
                case 7:
                    SpriteNo = 2;
                    phase = 4;
                    break;
                default:
                    SpriteNo = phase - 1;
                    phase++;
                    break;
            }
            OK = true;
        }
    }

    /// <summary>
    /// シャボン玉励ましに行くアニメーション
    /// </summary>
    public static void Action07()
    {
        // Steps 2–8 are the same in both branches: frames 0 and 1, then 2 held 0.6 s, then 3 and 4
        // alternating, then 4 for 0.4 s.
        if (FrogEnding)
        {
            if (timer < 0)
            {
                if (phase < 4)
                {
                    SpriteNo = phase - 2;
                    timer = 0.2f;
                    phase++;
                }
                else if (phase == 4)
                {
                    SpriteNo = 2;
                    timer = 0.6f;
                    phase++;
                }
                else if (phase < 8)
                {
                    SpriteNo = ((phase + 1) % 2) + 3;
                    timer = 0.1f;
                    phase++;
                }
                else if (phase == 8)
                {
                    SpriteNo = 4;
                    timer = 0.4f;
                    phase++;
                }
                else if (phase < 15)
                {
                    // Steps 9–14 alternate frames 5 and 6, 15–16 show 7 and 8, and 17 shows 9.
                    // Steps 18–20 alternate 10 and 11, 21 holds 11 for 2 s, and 22 shows 12.
                    SpriteNo = ((phase + 1) % 2) + 5;
                    timer = 0.2f;
                    phase++;
                }
                else if (phase < 17)
                {
                    SpriteNo = phase - 8;
                    timer = 0.2f;
                    phase++;
                }
                else if (phase == 17)
                {
                    SpriteNo = 9;
                    timer = 0.2f;
                    phase++;
                }
                else if (phase < 21)
                {
                    SpriteNo = (phase % 2) + 10;
                    timer = 0.2f;
                    phase++;
                }
                else if (phase == 21)
                {
                    SpriteNo = 11;
                    timer = 2f;
                    phase++;
                }
                else if (phase == 22)
                {
                    SpriteNo = 12;
                    timer = 0.6f;
                    phase++;
                }
                else
                {
                    // Once the frames run out, timer is not reloaded, so this runs every frame.
                    // _update raises timer_anim after this call, so it passes 8 on the same frame
                    // and the ending transition starts.
                    timer_anim = 8;
                    OK = true;
                }
            }
        }
        else
        {
            if (timer < 0)
            {
                if (phase < 4)
                {
                    SpriteNo = phase - 2;
                    timer = 0.2f;
                    phase++;
                }
                else if (phase == 4)
                {
                    SpriteNo = 2;
                    timer = 0.6f;
                    phase++;
                }
                else if (phase < 8)
                {
                    SpriteNo = ((phase + 1) % 2) + 3;
                    timer = 0.1f;
                    phase++;
                }
                else if (phase == 8)
                {
                    SpriteNo = 4;
                    timer = 0.4f;
                    phase++;
                }
                else if (phase < 26)
                {
                    // Steps 9–25 cycle frames 5–12 every 0.02 s ((9 + 7) % 8 + 5 = 5), and 26–35
                    // alternate 13 and 14. The final frame 14 restarts at phase 2 with OK set.
                    SpriteNo = ((phase + 7) % 8) + 5;
                    timer = 0.02f;
                    phase++;
                }
                else if (phase < 36)
                {
                    SpriteNo = (phase % 2) + 13;
                    timer = 0.1f;
                    phase++;
                }
                else
                {
                    SpriteNo = 14;
                    timer = 0.1f;
                    phase = 2;
                    OK = true;
                }
            }
        }
    }

    /// <summary>
    /// 踊りに行くアニメーション
    /// </summary>
    public static void Action08()
    {
        // Each 0.2 s step moves SpriteNo up on odd phases and down on even ones, so it rocks
        // within a pair. After phase 9 it jumps by 1 or 3 and wraps at 6. From 0, the pair 0/1
        // ends on 1 at phase 9 and jumps to 2 or 4, so the pairs are 0/1, 2/3 and 4/5.
        if (timer < 0)
        {
            timer = 0.2f;
            phase++;
            if (phase % 2 == 0)
            {
                SpriteNo -= 1;
            }
            else
            {
                SpriteNo += 1;
            }
            if (phase > 8)
            {
                SpriteNo += Random.Range(0, 2) * 2 + 1;
                if (SpriteNo > 5)
                {
                    SpriteNo -= 6;
                }
                phase = 2;
            }
            OK = true;
        }
    }
}
