/*
 * Plays a timed intro cutscene built from sprite panels, fades and sound effects, then switches
 * the camera back to the main layer and records that the intro has been seen. Init builds the
 * renderers, audio sources and camera setup under the prologue body. _Update is then called each
 * frame: it advances a shared timer and runs the one Scene method chosen by phase. Each Scene
 * method sets up its shot once while SceneReady is false, animates by comparing timer against
 * fixed second marks, and at its last mark clears SceneReady and sets the next phase. All state is
 * static, so sprites, parents, positions and colours left by one shot carry into the next. Scene63
 * raises isSkip, and FadeOut, called per frame, runs the closing white fade and finally sets
 * isDone.
 */
using UnityEngine;

public class Prologue : MonoBehaviour//-------------------------------------------------------------------------------------------------
{
	/// <summary>
	/// Set true at the end of Init and back to false when FadeOut finishes.
	/// </summary>
	public static bool ready = false;
	/// <summary>
	/// Parent transform for every renderer Init creates, taken from Main.Body_Prologue.
	/// </summary>
	public static Transform Mother;

	//拆出来的edit区-----------------------------------------------
	public static SpriteRenderer[] Cut = new SpriteRenderer[5]; // 分镜
	/// <summary>
	/// Five overlay renderers created by Init. Scenes reparent them under a Cut panel at local z -1
	/// or -2 so they move with that panel.
	/// </summary>
	public static SpriteRenderer[] Act = new SpriteRenderer[5]; // 动态帧

	/// <summary>
	/// Full-view sheet. Scene45 uses it as a backdrop, and FadeOut scales it to cover the view and
	/// fades it in.
	/// </summary>
	public static SpriteRenderer screen; // 幕布
	public static Sprite white; // 幕布素材

	//音频
	public static AudioSource[] SFX = new AudioSource[2];
	/// <summary>
	/// Guard that makes a Play call inside a per-frame time window happen only once. Each scene
	/// that uses it clears it again on exit.
	/// </summary>
	public static bool SFX_isPlaying;

	//用于记录时间的变量
	public static int progress; // 动画集，分镜卡片
	/// <summary>
	/// False means the next call to the current Scene method runs its setup block and resets timer
	/// to 0.
	/// </summary>
	public static bool SceneReady; // 动画进度，每个镜头
	/// <summary>
	/// Raised by Scene63 once the last shot has been shown.
	/// </summary>
	public static bool isSkip; // 跳过
	/// <summary>
	/// Raised by FadeOut when the closing fade is finished.
	/// </summary>
	public static bool isDone; // 完成

	/// <summary>
	/// Two colour registers. Only their alpha is ever changed, so every tint stays white and only
	/// opacity varies. Color is a struct, so each assignment to a renderer copies the alpha as it
	/// is at that moment.
	/// </summary>
	public static Color[] _color=new Color[2];//寄存色彩
	//动画流程控制变量
	public static int phase; // 场景
	/// <summary>
	/// Start and end values of the current slide, set in each sliding scene's setup block.
	/// </summary>
	public static float from; // 开始
	public static float to; // 结束
	/// <summary>
	/// Seconds since the current scene's setup ran. Scenes without a setup block (30, 50, 60) rely
	/// on the scene before them zeroing it on exit.
	/// </summary>
	public static float timer; // 常用达到倒数
	/// <summary>
	/// Remaining seconds of the closing fade. Starts at 2 in Init.
	/// </summary>
	public static float Timer_FadeOut; // 退出
	/// <summary>
	/// Shared scratch vector for positions, angles and scales. Each use first sets every component
	/// it needs or reads it back from a transform.
	/// </summary>
	public static Vector3 pos; // 通用寄存位置向量

	//-----------------------------------------------------------
	public static void Init()
	{
		// Must run before the renderers below are created, because they are all parented to
		// Mother.
		Mother = Main.Body_Prologue.transform;

		//动画相关变量初始化
		progress = 0;
		SceneReady = false;
		isSkip = false;
		isDone = false;
		// Start at the first shot.
		phase = 11;

		timer = 0; //常用达到倒数
		Timer_FadeOut = 2f;//最后淡出效果的持续时长


		//音频对象赋值
		SFX[0] = Main.Body_Prologue.AddComponent<AudioSource>();
		// Two sources on the prologue body so a loop and a one-shot effect can play at the same
		// time.
		SFX[1] = Main.Body_Prologue.AddComponent<AudioSource>();

		//图片对象赋值
		_color[0] = Color.white;
		// White with full alpha. Scenes only lower or raise the alpha from here.
		_color[1] = Color.white;

		for (int i = 0; i < Cut.Length; i++) {
			var _r = new GameObject ();
			Cut [i] = _r.AddComponent<SpriteRenderer> ();
			// Puts each panel on the prologue layer, which is the only layer the main camera
			// renders below.
			_r.layer=Layer.Prologue;
			Cut[i].transform.SetParent (Mother);
		}
		for (int i = 0; i < Act.Length; i++) {
			var _r = new GameObject ();
			Act [i] = _r.AddComponent<SpriteRenderer> ();
			_r.layer=Layer.Prologue;
			Act [i].transform.SetParent (Mother);
		}
		var s_r = new GameObject ();
		screen = s_r.AddComponent<SpriteRenderer> ();
		s_r.layer=Layer.Prologue;
		screen.transform.SetParent (Mother);
		// Places the sheet at z 2.
		pos.z = 2f; screen.transform.position = pos;

		Cam.Title.enabled = false;
		Cam.Main.enabled = true;
		// Limits the main camera to the prologue layer while the intro runs. FadeOut switches it
		// to Layer.Main at the end.
		Cam.Main.cullingMask = 1 << Layer.Prologue;

		IO.Cam=Cam.Main;

		// Marks the intro as built and ready to run.
		ready = true;
	}
	//----------------------------------------------------------
	public static void _Update()
	{
		// Phase numbers double as loading thresholds. Shot 41, for example, waits until load
		// progress reaches 41. The timer is not advanced while waiting, so a shot never skips
		// ahead during a stall.
		if (Res.Prologue_LoadProgress < phase) {// 资源是否读取完成
			return;
		}


		//-----
		timer += UnityEngine.Time.deltaTime;
		// Any phase not listed does nothing, which leaves the intro frozen.
		switch(phase) {
		case 11:
			Scene11 ();
			break;
		case 12:
			Scene12 ();
			break;
		case 13:
			Scene13 ();
			break;
		case 20:
			Scene20 ();
			break;
		case 21:
			Scene21 ();
			break;
		case 22:
			Scene22 ();
			break;
		case 23:
			Scene23 ();
			break;
		case 30:
			Scene30 ();
			break;
		case 31:
			Scene31 ();
			break;
		case 32:
			Scene32 ();
			break;
		case 33:
			Scene33 ();
			break;
		case 41:
			Scene41 ();
			break;
		case 42:
			Scene42 ();
			break;
		case 43:
			Scene43 ();
			break;
		case 44:
			Scene44 ();
			break;
		case 45:
			Scene45 ();
			break;
		case 50:
			Scene50 ();
			break;
		case 51:
			Scene51 ();
			break;
		case 52:
			Scene52 ();
			break;
		case 53:
			Scene53 ();
			break;
		case 60:
			Scene60 ();
			break;
		case 61:
			Scene61 ();
			break;
		case 62:
			Scene62 ();
			break;
		case 63:
			Scene63 ();
			break;
		}
	}

	/// <summary>
	/// 旋转效果
	/// </summary>
	public static void Scene11()
	{
		// Runs once per entry. It places the first panel, hides it and starts the looping opening
		// sound on SFX[0].
		if (!SceneReady)
		{
			//背景
			pos.x = 0f;
			pos.y = 3f;
			pos.z = 0f;
			Cut[0].transform.position = pos;
			Cut[0].sprite = Res.Prologue_Toon[1, 1, 0];
			_color[0].a = 0f;
			Cut[0].color = _color[0];

			//音效
			SFX[0].clip = Res.Prologue_SFX_Source[0];
			SFX[0].loop = true;
			SFX[0].Play();

			SceneReady = true;
			timer = 0f;
		}

		// Alpha equals timer, so the panel reaches full opacity at 1 s. The scene holds until 2 s
		// and then hands over to shot 12.
		if (timer < 1f)
		{
			//逐变为白
			_color[0].a = timer;
			Cut[0].color = _color[0];
		}
		else if (timer < 2f)
		{

			//保持白

			_color[0].a = 1f;
			Cut[0].color = _color[0];
		}
		else
		{
			SceneReady = false;
			phase = 12;
		}
		
	}
	public static void Scene12()
	{
		if (!SceneReady)
		{
			pos.x = 0f;
			pos.y = 0.39f;
			pos.z = 0f;
			Cut[1].transform.position = pos;
			Cut[1].sprite = Res.Prologue_Toon[1,2,0];//场景
			_color[1].a = 0f;
			Cut[1].color = _color[1];

			// Both overlays become children of Cut[1] at local z -1, so they stay aligned with the
			// panel.
			Act[0].transform.SetParent(Cut[1].transform);
			pos.x = 0f;
			pos.y = 0f;
			pos.z = -1f;
			Act[0].transform.localPosition = pos;
			Act[1].transform.SetParent(Cut[1].transform);
			Act[1].transform.localPosition = pos;

			SceneReady = true;
			timer = 0f;
		}

		if (timer < 1f)
		{
			//逐变白
			_color[1].a = timer;
			Cut[1].color = _color[1];
		}
		else if (timer < 2f)
		{
			//保持白
			_color[1].a = 1f;
			Cut[1].color = _color[1];
		}
		else if (timer < 3f)
		{
			//放出第一个
			Act[0].sprite = Res.Prologue_Toon[1, 2, 1];
			// Overlay fades are scaled by 0.8, so overlays peak at 80% opacity. At timer 3.5,
			// Act[0] is (4 - 3.5) * 0.8 = 0.4 and Act[1] is (3.5 - 3) * 0.8 = 0.4, which gives a
			// crossfade.
			_color[0].a = (timer - 2f) * 0.8f;
			Act[0].color = _color[0];
		}
		else if (timer < 4f)
		{
			//第一个移开，放出第二个
			_color[0].a = (4f - timer) * 0.8f;
			Act[0].color = _color[0];

			Act[1].sprite = Res.Prologue_Toon[1, 2, 2];
			_color[1].a = (timer - 3f) * 0.8f;
			Act[1].color = _color[1];
		}
		else if (timer < 5f)
		{
			//回到第一个
			Act[0].sprite = Res.Prologue_Toon[1, 2, 3];
			_color[0].a = (timer - 4f) * 0.8f;
			Act[0].color = _color[0];

			_color[1].a = (5f - timer) * 0.8f;
			Act[1].color = _color[1];
		}
		else if (timer < 6f)
		{
			//再下一个
			_color[0].a = (6f - timer) * 0.8f;
			Act[0].color = _color[0];

			Act[1].sprite = Res.Prologue_Toon[1, 2, 4];
			_color[1].a = (timer - 5f) * 0.8f;
			Act[1].color = _color[1];
		}
		else if (timer < 7f)
		{
			//去掉最后的
			_color[1].a = (7f - timer) * 0.8f;
			Act[1].color = _color[1];
		}
		else if (timer < 8f)
		{
			// From 7 s to 8 s the last overlay stays hidden before the next shot.
			_color[1].a = 0f;
			Act[1].color = _color[1];
		}
		else
		{
			SceneReady = false;
			phase = 13;
		}
	}
	public static void Scene13()
	{
		if (!SceneReady)
		{
			//背景
			pos.x = 0f;
			pos.y = -2.75f;
			pos.z = 0f;
			Cut[2].transform.position = pos;
			Cut[2].sprite = Res.Prologue_Toon[1, 3, 0];
			_color[0].a = 0f;
			Cut[2].color = _color[0];

			//闪光
			Act[0].transform.SetParent(Cut[2].transform);
			pos.x = 0f;
			pos.y = 0f;
			pos.z = -1f;
			Act[0].transform.localPosition = pos;

			SceneReady = true;
			timer = 0f;
		}
		//音效3秒后淡出
		if (timer < 5f && timer > 2f) {
			SFX[0].volume=(5f - timer) * User.volume_SFX/3;
		}
			


		if (timer < 1f)
		{
			//逐变为白
			_color[0].a = timer;
			Cut[2].color = _color[0];
		}
		else if (timer < 2f)
		{
			//保持白
			_color[0].a = 1f;
			Cut[2].color = _color[0];
		}
		else if (timer < 4f)
		{
			//闪光
			Act[0].sprite = Res.Prologue_Toon[1, 3, 1];
			// Flash rises at half speed, reaching full opacity at 4 s.
			_color[0].a = (timer - 2f) * 0.5f;
			Act[0].color = _color[0];
		}
		else if (timer < 5f)
		{
			//闪光保持
			_color[0].a = 1f;
			Act[0].color = _color[0];
		}
		else
		{
			SFX[0].Stop();
			// Loads the next clip and restores full volume but does not play it. Scene21 starts
			// it.
			SFX[0].clip = Res.Prologue_SFX_Source[1];
			SFX[0].volume = User.volume_SFX;
			SceneReady = false;
			phase = 20;
		}
	}
	public static void Scene20()
	{
		if (!SceneReady)
		{
			SceneReady = true;
			timer = 0f;
		}

		//闪光消失；书库黑幕
		_color[0].a = 1f - timer;
		Cut[0].color = _color[0];
		Cut[1].color = _color[0];

		if (timer > 1.5f)
		{
			SceneReady = false;
			phase = 21;
		}
	}
	public static void Scene21()
	{
		if (!SceneReady)
		{
			from = 3.52f;
			to = 2.91f;

			//场景
			pos.x = 0f;
			pos.y = from;
			pos.z = 0f;
			Cut[0].transform.position = pos;
			Cut[0].sprite = Res.Prologue_Toon[2, 1, 0];

			SFX_isPlaying = false;

			SceneReady = true;
			timer = 0f;
		}

		// Doubled, so the panel is opaque by 0.5 s, when its slide ends.
		_color[0].a = timer*2;
		Cut[0].color = _color[0];

		
		if (timer < 0.5f)
		{
			//移动至中心
			pos = Cut[0].transform.position;
			// Slides from 3.52 down to 2.91 in half a second. At timer 0.25, y = 3.52 - 0.61 * 0.5
			// = 3.215.
			pos.y = from - (from - to) * timer * 2;
			Cut[0].transform.position = pos;
		}
		else if (timer < 1.5f)
		{
			//保持中心停顿

			//确保对象在指定位置
			pos = Cut[0].transform.position;
			pos.y = to;
			Cut[0].transform.position = pos;

			//播放声音
			if (!SFX_isPlaying)
			{
				SFX[0].loop = false;
				SFX[0].Play();
				SFX_isPlaying = true;
			}
		}
		else
		{
			SFX_isPlaying = false;
			SceneReady = false;
			phase = 22;
		}
	}
	public static void Scene22()
	{
		if (!SceneReady)
		{
			from = -5.2f;
			to = 0f;

			pos.x = from;
			pos.y = -0.31f;
			pos.z = 0f;
			Cut[1].transform.position = pos;
			Cut[1].sprite = Res.Prologue_Toon[2, 2, 0];
			_color[0].a = 1f;
			Cut[1].color = _color[0];//场景

			Act[1].sprite = Res.Prologue_Toon[2, 2, 1];
			_color[0].a = 1f;
			Act[1].color = _color[0];//手
			Act[1].transform.SetParent(Cut[1].transform);
			pos.x = 0f;
			pos.y = 0f;
			pos.z = -1f;
			Act[1].transform.localPosition = pos;

			Act[2].sprite = Res.Prologue_Toon[2, 2, 2];
			_color[1].a = 0f;
			Act[2].color = _color[1];//碎快
			Act[2].transform.SetParent(Cut[1].transform);
			pos.x = 0f;
			pos.y = 0f;
			pos.z = -1f;
			Act[2].transform.localPosition = pos;

			SceneReady = true;
			timer = 0f;
		}

		if (timer < 1f)
		{
			//移入场景背景
			pos = Cut[1].transform.position;
			// Cut[1] slides from x -5.2 to 0 over one second. Cut[2] moves right by the same
			// amount, from 0 to 5.2, so it looks pushed out of view.
			pos.x = from + (to - from) * timer;
			Cut[1].transform.position = pos;

			//书本百宝箱移出
			pos = Cut[2].transform.position;
			pos.x = 0f + (to - from) * timer;
			Cut[2].transform.position = pos;
		}
		else if (timer < 2f)
		{
			//场景背景停泊
			pos = Cut[1].transform.position;
			pos.x =  to;
			Cut[1].transform.position = pos;

			//清除开书背景
			Cut[2].sprite = null;
		}
		else if (timer < 3f)
		{
			//手跑了
			_color[0].a = 3f - timer;
			Act[1].color = _color[0];

			//碎块出现
			_color[1].a = timer - 2f;
			Act[2].color = _color[1];
		}
		else if (timer < 4f)
		{
			//跑手保持清理
			_color[0].a = 0f;
			Act[1].color = _color[0];

			//碎块切换保持
			_color[1].a = 1f;
			Act[2].color = _color[1];
		}
		else if (timer < 5f)
		{
			//碎块消失
			_color[1].a = 5f - timer;
			Act[2].color = _color[1];
		}
		else if (timer < 6f)
		{
			//碎块清除
			_color[1].a = 0f;
			Act[2].color = _color[1];
		}
		else
		{
			SceneReady = false;
			phase = 23;
		}
	}
	public static void Scene23()
	{
		if (!SceneReady)
		{
			//登场渐变-场景
			pos.x = 0f;
			pos.y = -2.63f;
			pos.z = 0f;
			Cut[2].transform.position = pos;
			Cut[2].sprite = Res.Prologue_Toon[2, 3, 0];
			_color[0].a = 0f;
			Cut[2].color = _color[0];

			// Clears the flash overlay still parented to Cut[2].
			Act[0].sprite = null;

			SceneReady = true;
			timer = 0f;
		}

		if (timer < 1f)
		{
			//逐变为白
			_color[0].a = timer;
			Cut[2].color = _color[0];
		}
		else if (timer < 2f)
		{
			//保持白
			_color[0].a = 1f;
			Cut[2].color = _color[0];
		}
		else
		{
			SceneReady = false;
			// Scene30 has no setup block, so timer is zeroed here to give it a clean start.
			timer = 0;
			phase = 30;
		}
	}
	public static void Scene30()
	{
		//最后分镜画面开始
		pos = Cut[0].transform.position;
		// Each panel drifts by a cos/sin velocity scaled by deltaTime. The angle step added each
		// frame is timer itself, so rotation speeds up over the second.
		pos.x -= Mathf.Cos(timer) * 10f * UnityEngine.Time.deltaTime;
		pos.y -= Mathf.Sin(timer) * 20f * UnityEngine.Time.deltaTime;
		Cut[0].transform.position = pos;
		pos = Cut[0].transform.eulerAngles;
		pos.z += timer;
		Cut[0].transform.eulerAngles = pos;

		pos = Cut[1].transform.position;
		pos.x -= Mathf.Cos(timer) * 5f * UnityEngine.Time.deltaTime;
		pos.y -= Mathf.Sin(timer) * 15f * UnityEngine.Time.deltaTime;
		Cut[1].transform.position = pos;
		pos = Cut[1].transform.eulerAngles;
		pos.z += timer * 2f;
		Cut[1].transform.eulerAngles = pos;

		pos = Cut[2].transform.position;
		pos.x += Mathf.Cos(timer) * 5f * UnityEngine.Time.deltaTime;
		pos.y -= Mathf.Sin(timer) * 15f * UnityEngine.Time.deltaTime;
		Cut[2].transform.position = pos;
		pos = Cut[2].transform.eulerAngles;
		pos.z -= timer * 2f;
		Cut[2].transform.eulerAngles = pos;


		// After one second all three panels are set back to zero rotation. Their drifted positions
		// are left for later shots to overwrite.
		if (timer > 1f)
		{
			//停稳最后画面
			pos.x = 0f;
			pos.y = 0f;
			pos.z = 0f;
			Cut[0].transform.eulerAngles = pos;
			Cut[1].transform.eulerAngles = pos;
			Cut[2].transform.eulerAngles = pos;

			SceneReady = false;
			phase = 31;
		}
	}
	public static void Scene31()
	{
		if (!SceneReady)
		{
			//登场-场景
			pos.x = 0f;
			pos.y = 2.86f;
			pos.z = 0f;
			Cut[0].transform.position = pos;
			Cut[0].sprite = Res.Prologue_Toon[3, 1, 0];
			_color[0].a = 0f;
			Cut[0].color = _color[0];

			//打火机
			SFX[0].clip = Res.Prologue_SFX_Source[2];
			SFX[0].volume = User.volume_SFX;
			SFX[0].loop = false;
			SFX[0].Play();

			SceneReady = true;
			timer = 0f;
		}

		if (timer < 1f)
		{
			//逐变白
			_color[0].a = timer;
			Cut[0].color = _color[0];
		}
		else if (timer < 2f)
		{
			//场景保持停顿
			_color[0].a = 1f;
			Cut[0].color = _color[0];
		}
		else
		{
			SceneReady = false;
			phase = 32;
		}
		
	}
	public static void Scene32()
	{
		if (!SceneReady)
		{
			// Cut[1] rises from y -6.77 to 0.57 in half a second, carrying its three overlays.
			from = -6.77f;
			to = 0.57f;
			pos.x = 0f;
			pos.y = from;
			pos.z = 0f;
			Cut[1].transform.position = pos;
			Cut[1].sprite = Res.Prologue_Toon[3, 2, 0];


			//底幕
			Act[0].sprite = Res.Prologue_Toon[3, 2, 1];
			_color[0].a = 1f;
			Act[0].color = _color[0];
			Act[0].transform.SetParent(Cut[1].transform);
			pos.x = 0f;
			pos.y = -0.26f;
			// Backdrop sits at z -2. The two arrows at z -1 start 0.26 to either side of centre.
			pos.z = -2f;
			Act[0].transform.localPosition = pos;

			//箭头弹出效果
			Act[1].sprite = Res.Prologue_Toon[3, 2, 2];
			Act[1].color = _color[0];
			Act[1].transform.SetParent(Cut[1].transform);
			pos.x = 0.26f;
			pos.y = 0f;
			pos.z = -1f;
			Act[1].transform.localPosition = pos;

			Act[2].sprite = Res.Prologue_Toon[3, 2, 3];
			Act[2].color = _color[0];
			Act[2].transform.SetParent(Cut[1].transform);
			pos.x = -0.26f;
			pos.y = 0f;
			pos.z = -1f; 
			Act[2].transform.localPosition = pos;

			//音效
			SFX[0].clip = Res.Prologue_SFX_Source[3];
			SFX[0].volume = User.volume_SFX;
			SFX[0].loop = false;
			SFX[0].Play();

			SceneReady = true;
			timer = 0f;
		}
		// 进场画面
		if (timer < 0.5f)
		{
			//移入中心
			pos = Cut[1].transform.position;
			pos.y = from + (to - from) * timer * 2;
			Cut[1].transform.position = pos;
		}
		else if (timer < 2.5f)
		{
			//箭头效果-- 停泊
			pos = Cut[1].transform.position;
			pos.y = to;
			Cut[1].transform.position = pos;

			//箭头推进+开启箭头镜像
			pos = Act[0].transform.localPosition;
			// All three overlays move 0.13 per second for 2 s, so each covers exactly 0.26 and
			// reaches centre at 2.5 s. The backdrop goes from y -0.26 to 0, and the arrows go from
			// x ±0.26 to 0.
			pos.y = -0.26f + (timer - 0.5f) * 0.13f;
			Act[0].transform.localPosition = pos;

			pos = Act[1].transform.localPosition;
			pos.x = 0.26f - (timer - 0.5f) * 0.13f;
			Act[1].transform.localPosition = pos;

			pos = Act[2].transform.localPosition;
			pos.x = -0.26f + (timer - 0.5f) * 0.13f;
			Act[2].transform.localPosition = pos;
		}
		else if (timer < 3f)
		{
			//箭头效果遮挡
			pos.x = 0f;
			pos.y = 0f;
			pos.z = -1f;
			Act[0].transform.localPosition = pos;
			Act[1].transform.localPosition = pos;
			Act[2].transform.localPosition = pos;
		}
		else
		{
			SceneReady = false;
			phase = 33;
		}
	}
	public static void Scene33()
	{
		if (!SceneReady)
		{
			from = -6.77f;
			to = -2.91f;
			//场景
			pos.x = 0f;
			pos.y = from;
			pos.z = 0f;
			Cut[2].transform.position = pos;
			Cut[2].sprite = Res.Prologue_Toon[3, 3, 0];

			//和平鸽
			Act[3].sprite = Res.Prologue_Toon[3, 3, 1];
			// The two-frame overlay is attached to Cut[2], so it moves with that panel in this
			// shot and the next.
			Act[3].transform.SetParent(Cut[2].transform);
			pos.x = 0f;
			pos.y = 0f;
			pos.z = -1f;
			Act[3].transform.localPosition = pos;

			//背景语音，切水声
			SFX[0].clip = Res.Prologue_SFX_Source[4];
			SFX[0].volume = User.volume_SFX;
			SFX[0].loop = true;
			SFX[0].Play();

			SceneReady = true;
			timer = 0f;
		}
		//洪水卷动图
		if (Mathf.CeilToInt(timer / 0.2f) % 2 == 0) {
			Act [3].sprite = Res.Prologue_Toon [3, 3, 1];
		} else {
			Act [3].sprite = Res.Prologue_Toon [3, 3, 2];
		}

		if (timer < 1f)
		{
			//移入位置
			pos = Cut[2].transform.position;
			// Cut[2] rises from -6.77 to -2.91 over one second.
			pos.y = from + (to - from) * timer;
			Cut[2].transform.position = pos;
		}
		else if (timer < 2f)
		{
			//停更显示
			pos = Cut[2].transform.position;
			pos.y = to;
			Cut[2].transform.position = pos;
		}
		else
		{
			SceneReady = false;
			phase = 41;
		}
	}
	public static void Scene41()
	{
		if (!SceneReady)
		{
			from = 5.2f;
			to = 0f;
			//三角
			pos.x = 0f + from; 
			pos.y = 2.86f + 0.24f;
			pos.z = 0f;
			Cut[3].transform.position = pos;
			Cut[3].sprite = Res.Prologue_Toon[4, 1, 0];

			// Loop on the second source so it can keep playing while SFX[0] fades and stops.
			SFX[1].clip = Res.Prologue_SFX_Source[5];
			SFX[1].volume = User.volume_SFX;
			SFX[1].loop = true;
			SFX[1].Play();
			SceneReady = true;
			timer = 0f;
		}
		//洪水卷动图
		if (Mathf.CeilToInt(timer / 0.2f) % 2 == 0) {
			Act [3].sprite = Res.Prologue_Toon [3, 3, 1];
		} else {
			Act [3].sprite = Res.Prologue_Toon [3, 3, 2];
		}


		if (timer < 1f)
		{
			//整个分镜左移
			pos = Cut[0].transform.position;
			// The three earlier panels move together to x -10 by 1 s while the new panel comes in
			// from the right.
			pos.x = -timer * 10.00f;
			Cut[0].transform.position = pos;
			pos = Cut[1].transform.position;
			pos.x = -timer * 10.00f;
			Cut[1].transform.position = pos;
			pos = Cut[2].transform.position;
			pos.x = -timer * 10.00f;
			Cut[2].transform.position = pos;



			pos = Cut[3].transform.position;
			pos.x = from -(from-to) * timer ;
			Cut[3].transform.position = pos;


			//水声1淡出
			SFX[0].volume = (1f - timer) * User.volume_SFX;
		}
		else if (timer < 2f)
		{
			//三角出现
			Cut[0].sprite = null;
			Cut[1].sprite = null;
			Cut[2].sprite = null;

			pos = Cut[3].transform.position;
			pos.x = to;
			Cut[3].transform.position = pos;

			//水声1静音
			SFX[0].Stop();
		}
		else
		{
			SceneReady = false;
			// Zeroed on exit, although Scene42's setup also resets it.
			timer = 0f;
			phase = 42;
		}
	}
	public static void Scene42()
	{
		if (!SceneReady)
		{
			//分镜开始
			//逐变显示
			pos.x = 0f;
			pos.y = 0.18f;
			pos.z = 0f;
			Cut[0].transform.position = pos;
			Cut[0].sprite = Res.Prologue_Toon[4, 2, 0];
			_color[0].a = 0f;
			Cut[0].color = _color[0];

			SceneReady = true;
			timer = 0f;
		}

		if (timer < 1f)
		{
			//快速逐变
			_color[0].a = timer;
			Cut[0].color = _color[0];
		}
		else if (timer < 2f)
		{
			//保持全显
			_color[0].a = 1f;
			Cut[0].color = _color[0];
		}
		else
		{
			SceneReady = false;
			phase = 43;
		}
  
	}
	public static void Scene43()
	{
		if (!SceneReady)
		{
			// Unparents the overlays left under Cut[1] before it is repositioned, so they do not
			// jump with it.
			Cut[1].transform.DetachChildren();
			//分镜结尾
			pos.x = 0f;
			pos.y = -2.91f;
			pos.z = 0f;
			Cut[1].transform.position = pos;
			Cut[1].sprite = Res.Prologue_Toon[4, 3, 0];//场景
			_color[1].a = 0f;
			// Takes the colour from _color[0], not _color[1]. The fade below then overwrites it
			// from the first frame.
			Cut[1].color = _color[0];
			
			//停留
			Act[0].sprite = Res.Prologue_Toon[4, 3, 1];
			// Act[0] starts fully transparent because _color[1].a was just set to 0.
			Act[0].transform.SetParent(Cut[1].transform);
			Act[0].color = _color[1];
			pos.x = 0f;
			pos.y = 0f;
			pos.z = -1f;
			Act[0].transform.localPosition = pos;

			// The other overlays go back under Mother so later moves of the Cut panels no longer
			// carry them.
			Act[1].transform.SetParent(Mother);
			Act[2].transform.SetParent(Mother);
			Act[3].transform.SetParent(Mother);

			SceneReady = true;
			timer = 0f;
		}

		if (timer < 1f)
		{
			//将背景移入画面
			_color[0].a = timer;
			Cut[1].color = _color[0];
		}
		else if (timer < 2f)
		{
			//背景停稳
			_color[0].a = 1f;
			Cut[1].color = _color[0];
		}
		else if (timer < 3f)
		{
			//将英雄拜的图移入画面
			_color[0].a = timer - 2f;
			Act[0].color = _color[0];
		}
		else if (timer < 4f)
		{
			//英雄拜的图保持
			_color[0].a = 1f;
			Act[0].color = _color[0];
		}
		else if (timer < 5f)
		{
			//开始贴图切换+拜的图移出
			Cut[1].sprite = Res.Prologue_Toon[4, 3, 2];
			Act[0].sprite = null;
		}
		else if (timer < 6f)
		{
			SceneReady = false;
			phase = 44;
		}
	}
	public static void Scene44()
	{
		if (!SceneReady)
		{
			// Unparents anything still under Cut[2] before it becomes the impact panel.
			Cut[2].transform.DetachChildren();
			from = -2.91f;
			to = 2.94f;

			//底幕
			pos.x = 0f;
			pos.y = -0.26f;
			pos.z = -2f;
			Cut[2].transform.position = pos;
			Cut[2].sprite = Res.Prologue_Toon[4, 4, 0];
			// Panel and overlay stay hidden until 0.5 s, when the impact begins.
			Cut[2].enabled = false;

			//前幕
			Act[0].transform.SetParent(Cut[2].transform);
			pos.x = 0f;
			pos.y = 0f;
			pos.z = -1f;
			Act[0].transform.localPosition = pos;
			Act[0].enabled = false;

			//英雄撞击，电流快出
			SFX[0].clip = Res.Prologue_SFX_Source[6];
			SFX[0].volume = User.volume_SFX;
			// Clip is loaded but played only once, inside the 0.5–1.5 s window below.
			SFX[0].loop = false;

			SceneReady = true;
			timer = 0f;
		}

		//撞击图快切换
		if (Mathf.CeilToInt(timer / 0.3f) % 2 == 0) {
			Act [0].sprite = Res.Prologue_Toon [4, 4, 1];
		} else {
			Act [0].sprite = Res.Prologue_Toon [4, 4, 2];
		}
		if (timer < 0.5f)
		{
			//背景移入
			pos = Cut[1].transform.position;
			// Cut[1] rises from -2.91 to 2.94 in half a second. Cut[0] and Cut[3] move up by (2.94
			// + 2.91) * 2 = 11.7 units per second of frame time, so they drift off the top.
			pos.y = from + (to - from) * timer*2;
			Cut[1].transform.position = pos;
			//连续动背景小幅向上
			pos = Cut[0].transform.position;
			pos.y += (to - from) * 2 * Time.deltaTime;
			Cut[0].transform.position = pos;
			pos = Cut[3].transform.position;
			pos.y += (to - from) * 2 * Time.deltaTime;
			Cut[3].transform.position = pos;
		}
		else if (timer < 1.5f)
		{
			//背景停稳
			pos = Cut[1].transform.position;
			pos.y = to;
			Cut[1].transform.position = pos;
			//连续动背景小幅向上
			pos = Cut[0].transform.position;
			pos.y += (to - from) * 2 * Time.deltaTime;
			Cut[0].transform.position = pos;
			//撞击图出现
			Cut[2].enabled=true;
			// Shrinks the impact panel from scale 11 at 0.5 s to 1 at 1.5 s. Act[0] is its child
			// and scales with it.
			pos.x=11f-(timer-0.5f)*10f;
			pos.y=11f-(timer-0.5f)*10f;
			pos.z=1f;
			Cut[2].transform.localScale=pos;

			Act[0].enabled = true;
			//电光声响起
			if (!SFX_isPlaying)
			{
				// Stops the loop on SFX[1] before the impact sound starts.
				SFX[1].Stop();
				SFX[0].Play();
				SFX_isPlaying = true;
			}

		}
		else if (timer < 2.6f)
		{
			//撞击图停泊
			pos.x=1f;
			pos.y=1f;
			pos.z=1f;
			Cut[2].transform.localScale=pos;
		}
		else
		{
			SFX_isPlaying = false;
			SceneReady = false;
			phase = 45;
		}
	}
	public static void Scene45()
	{
		if (!SceneReady)
		{
			//幕布
			screen.sprite = Res.white;

			// White sheet at scale 5, placed at z 1 between the panels at z 0 and this shot's
			// panel at z 2.
			pos.x = 0f + 5f;
			pos.y = 0f + 5f;
			pos.z = 1f;
			screen.transform.localScale = pos;

			pos.x = 0f;
			pos.y = 2.86f - 1.36f;
			pos.z = 1f;
			screen.transform.position = pos;

			from = 0.52f;
			to = -2.76f;
			//场景
			pos.x = 0f;
			pos.y = from;
			pos.z = 2f;
			Cut[0].transform.position = pos;
			Cut[0].sprite = Res.Prologue_Toon[4, 5, 0];


			SceneReady = true;
			timer = 0f;
		}

		//撞击图快切换
		if (Mathf.CeilToInt(timer / 0.3f) % 2 == 0) {
			Act [0].sprite = Res.Prologue_Toon [4, 4, 1];
		} else {
			Act [0].sprite = Res.Prologue_Toon [4, 4, 2];
		}

		if (timer < 1f)
		{
			//移入背景
			pos = Cut[0].transform.position;
			// Cut[0] slides down from 0.52 to -2.76 over one second. Nothing changes between 2 s
			// and 3.5 s, which acts as a pause.
			pos.y = from - (from - to) * timer;
			Cut[0].transform.position = pos;
		}
		else if (timer < 2f)
		{
			//背景停稳
			pos = Cut[0].transform.position;
			pos.y = to;
			Cut[0].transform.position = pos;
		}
		else if (timer > 3.5f)
		{
			SceneReady = false;
			// Zeroed because Scene50 has no setup block.
			timer = 0f;
			phase = 50;
		}
	}
	public static void Scene50()
	{
		//最后提示分镜
		_color[0].a = 1f - timer;
		Cut[1].color = _color[0];
		Cut[2].color = _color[0];
		Act[0].color = _color[0];
		Cut[0].color = _color[0];

		if (timer > 1f)
		{
			SceneReady = false;
			phase = 51;
		}
	}
	public static void Scene51()
	{
		if (!SceneReady)
		{
			//场景
			pos.x = 0f;
			pos.y = 2.78f;
			pos.z = 0f;
			Cut[0].transform.position = pos;
			Cut[0].sprite = Res.Prologue_Toon[5, 1, 0];
			_color[0].a = 0f;
			Cut[0].color = _color[0];

			SceneReady = true;
			timer = 0f;
		}

		if (timer < 1f)
		{
			//场景渐变
			_color[0].a = timer;
			Cut[0].color = _color[0];
		}
		else if (timer < 2f)
		{
			//场景保持
			_color[0].a = 1f;
			Cut[0].color = _color[0];
		}
		else if (!SFX[0].isPlaying)
		{
			//音效结束
			SceneReady = false;
			phase = 52;
		}
	}
	public static void Scene52()
	{
		if (!SceneReady)
		{
			from = -5.2f;
			to = 0f;
			//箭头
			pos.x = from;
			pos.y = -0.09f;
			pos.z = 0f;
			Cut[1].transform.position = pos;
			Cut[1].sprite = Res.Prologue_Toon[5, 2, 0];
			_color[0].a = 1f;
			Cut[1].color = _color[0];

			//闪光
			Act[0].transform.SetParent(Cut[1].transform);
			pos.x = 0f;
			pos.y = 0f;
			pos.z = -1f;
			Act[0].transform.localPosition = pos;
			Act[0].sprite = Res.Prologue_Toon[5, 2, 1];
			//绿色光
			Act[1].transform.SetParent(Cut[1].transform);
			pos.x = 0f;
			pos.y = 0f;
			pos.z = -1f;
			Act[1].transform.localPosition = pos;
			Act[1].sprite = Res.Prologue_Toon[5, 2, 2];

			//学习+五角星,翻书声2
			SFX[0].clip = Res.Prologue_SFX_Source[7];
			SFX[0].volume = User.volume_SFX;
			SFX[0].loop = false;

			SceneReady = true;
			timer = 0f;
		}
		// Sawtooth that drops from 1 to 0 in each 0.3 s period. At timer 0.45, CeilToInt(1.5) = 2,
		// so alpha is 2 - 1.5 = 0.5.
		_color[0].a = Mathf.CeilToInt(timer / 0.3f) - timer / 0.3f;
		// Complement of the sawtooth against 0.3, so the green light shows only near the end of
		// each period. At timer 0.55 it is 0.3 - 0.167 = 0.133.
		_color[1].a = 0.3f - _color[0].a;
		Act[0].color = _color[0];
		Act[1].color = _color[1];

		// Plays the page sound once, on the first frame after 0.5 s.
		if (timer > 0.5f && !SFX_isPlaying)
		{
			SFX[0].Play();
			SFX_isPlaying = true;
		}

		if (timer < 1f)
		{
			//推镜头
			pos = Cut[1].transform.position;
			// Arrow panel slides from x -5.2 to 0 over one second.
			pos.x = from + (to - from) * timer;
			Cut[1].transform.position = pos;
		}
		else if (timer < 2.4f)
		{
			//保持停泊
			pos = Cut[1].transform.position;
			pos.x = to;
			Cut[1].transform.position = pos;

		}
		else
		{
			SFX_isPlaying = false;
			SceneReady = false;
			phase = 53;
		}
	}
	public static void Scene53()
	{
		if (!SceneReady)
		{
			//章节板书
			pos.x = 0f;
			pos.y = -2.91f;
			pos.z = 0f;
			Cut[2].transform.position = pos;
			Cut[2].sprite = Res.Prologue_Toon[5, 3, 0];
			_color[0].a = 0f;
			Cut[2].color = _color[0];

			SceneReady = true;
			timer = 0f;
		}

		//继承箭头光线动效
		_color[0].a = Mathf.CeilToInt(timer / 0.3f) - timer / 0.3f;
		_color[1].a = 0.3f - _color[0].a;
		Act[0].color = _color[0];
		Act[1].color = _color[1];
		if (timer < 1f)
		{
			//出场渐变
			_color[0].a = timer;
			Cut[2].color = _color[0];
		}
		else if (timer < 2f)
		{
			//保持白
			_color[0].a = 1f;
			Cut[2].color = _color[0];
		}
		else
		{
			SceneReady = false;
			// Zeroed because Scene60 has no setup block.
			timer = 0;
			phase = 60;
		}
	}
	public static void Scene60()
	{
		//运镜：乱景+箭头镜像的学习主题
		pos = Cut[0].transform.position;
		// Rotation and drift use deltaTime, so the one-second motion is the same at any frame
		// rate. Cut[0] and Cut[2] turn at -30° per second, and Cut[1] at +30°.
		pos.x += Time.deltaTime * 10;
		pos.y += Time.deltaTime * 1.5f;
		Cut[0].transform.position = pos;
		pos = Cut[0].transform.eulerAngles;
		pos.z -= Time.deltaTime * 30;
		Cut[0].transform.eulerAngles = pos;

		pos = Cut[1].transform.position;
		pos.x -= Time.deltaTime * 10;
		Cut[1].transform.position = pos;
		pos = Cut[1].transform.eulerAngles;
		pos.z += Time.deltaTime * 30;
		Cut[1].transform.eulerAngles = pos;

		pos = Cut[2].transform.position;
		pos.x += Time.deltaTime * 10;
		pos.y -= Time.deltaTime * 1.5f;
		Cut[2].transform.position = pos;
		pos = Cut[2].transform.eulerAngles;
		pos.z -= Time.deltaTime * 30;
		Cut[2].transform.eulerAngles = pos;

		// Clears the rotation of all three panels before the next shots reposition them.
		if (timer > 1f)
		{
			//运镜结束
			pos.x = 0f;
			pos.y = 0f;
			pos.z = 0f;
			Cut[0].transform.eulerAngles = pos;
			Cut[1].transform.eulerAngles = pos;
			Cut[2].transform.eulerAngles = pos;

			SceneReady = false;
			phase = 61;
		}
	}
	public static void Scene61()
	{
		if (!SceneReady)
		{
			//下落情景背景
			pos.x = 0f;
			pos.y = 2.90f;
			pos.z = 0f;
			Cut[0].transform.position = pos;
			Cut[0].sprite = Res.Prologue_Toon[6, 1, 0];
			_color[0].a = 0f;
			Cut[0].color = _color[0];

			//人下落
			Act[0].transform.SetParent(Cut[0].transform);
			pos.x = 0f;
			pos.y = -0.26f;
			pos.z = -1f;
			Act[0].transform.localPosition = pos;
			Act[0].sprite = null;

			//下落音
			SFX[1].clip = Res.Prologue_SFX_Source[8];
			SFX[1].Play();

			SceneReady = true;
			timer = 0f;
		}
		// Ramps volume up at 0.2 per second, capped at the user's level. With volume_SFX 1 it
		// reaches full volume at 5 s.
		SFX[1].volume = Mathf.Min(timer * 0.2f, User.volume_SFX);

		if (timer < 1f)
		{
			//逐变-场景-人下落
			_color[0].a = timer;
			Cut[0].color = _color[0];
		}
		else if (timer < 2f)
		{
			//保持展示
			_color[0].a = 1f;
			Cut[0].color = _color[0];
		}
		else if (timer < 3f)
		{
			//人下落出现
			Act[0].sprite = Res.Prologue_Toon[6, 1, 1];
			_color[0].a = timer - 2f;
			Act[0].color = _color[0];
		}
		else if (timer < 3.5f)
		{
			//人下落保持，背板动
			Act[0].sprite = Res.Prologue_Toon[6, 1, 2];
			_color[0].a = 1f;
			Act[0].color = _color[0];


			// Moves the falling figure up to local y 0.35 while it shows its second frame.
			pos = Act[0].transform.localPosition;
			pos.y = 0.35f;
			Act[0].transform.localPosition = pos;
		}
		else if (timer < 4f)
		{
			//背板循环动
			pos = Cut[0].transform.position;
			// Shifts the panel up 0.185 and swaps its sprite, then removes the figure. The shot
			// idles until 5 s.
			pos.y = 2.90f + 0.185f;
			Cut[0].transform.position = pos;
			Cut[0].sprite = Res.Prologue_Toon[6, 1, 3];
			Act[0].sprite = null;
		}
		else if (timer > 5f)
		{
			SceneReady = false;
			phase = 62;
		}
	}
	public static void Scene62()
	{
		if (!SceneReady)
		{
			//背景
			pos.x = 0f;
			pos.y = 0f + 0.02f;
			pos.z = 0f;
			Cut[1].transform.position = pos;
			Cut[1].sprite = Res.Prologue_Toon[6, 2, 0];
			// Adds a mask shaped like the panel's own sprite. This runs once per entry into this
			// shot.
			Cut[1].gameObject.AddComponent<SpriteMask> ().sprite = Res.Prologue_Toon[6, 2, 0];

			//遮罩素材
			Act[1].transform.SetParent(Cut[1].transform);
			Act[1].sprite = Res.Prologue_Toon[6, 2, 1];
			// Act[1] is visible only inside Cut[1]'s mask, so its slide is clipped to the panel's
			// shape.
			Act[1].maskInteraction=SpriteMaskInteraction.VisibleInsideMask;
			_color[0].a = 1f;
			Act[1].color = _color[0];

			//独立遮罩子还是精灵
			pos.x = 0f-5.2f / 2f;
			pos.y = 3.64f / 2f;
			pos.z = -1f;
			Act[1].transform.localPosition = pos;

			//切换的下一镜头
			Act[2].transform.SetParent(Cut[1].transform);
			Act[2].sprite = Res.Prologue_Toon[6, 2, 2];
			// The next shot's picture waits hidden at z -2 and is switched on at 1 s.
			Act[2].enabled = false;
			pos.x = 0f;
			pos.y = 0f;
			pos.z = -2f;
			Act[2].transform.localPosition = pos;

			SceneReady = true;
			timer = 0f;
		}

		if (timer < 1f)
		{
			//逐变显示
			_color[0].a = timer;
			Cut[1].color = _color[0];
		}
		else if (timer < 2f)
		{
			//第一镜保持
			_color[0].a = 1f;
			Cut[1].color = _color[0];
			//第一镜运镜
			pos.x = 0f - 5.2f + timer*5.2f/2f;
			pos.y = 3.64f - timer* 3.64f/ 2f;
			pos.z = -1f;
			Act[1].transform.localPosition = pos;
			//第二镜切换
			Act[2].enabled = true;

		}
		else if (timer < 3f)
		{
			//显示第二景
			pos.x = 0f;
			pos.y = 0f;
			pos.z = -1;
			Act[1].transform.localPosition = pos;
		}
		else
		{
			SceneReady = false;
			phase = 63;
		}
	}
	public static void Scene63()
	{
		if (!SceneReady)
		{
			pos.x = 0f;
			pos.y = -2.89f;
			pos.z = 0f;
			Cut[2].transform.position = pos;
			Cut[2].sprite = Res.Prologue_Toon[6, 3, 0];

			SceneReady = true;
			timer = 0f;
		}

		// Alpha is set from timer on the first frame, which replaces whatever alpha _color[0] held
		// before this shot.
		if (timer < 1f)
		{
			//逐变为白
			_color[0].a = timer;
			Cut[2].color = _color[0];
		}
		else if (timer < 2f)
		{
			//保持白
			_color[0].a = 1f;
			Cut[2].color = _color[0];
		}
		else if (timer > 4f)
		{ // 所有预设完成，跳后半部
			// Phase stays 63, so after 4 s this is set again on every frame.
			isSkip = true;
		}
	}

	public static void FadeOut()
	{
		// Counts down from 2 s. Each call also reapplies the sheet's sprite, position and scale,
		// so the sheet covers the view in front of the panels.
		Timer_FadeOut -= UnityEngine.Time.deltaTime;// 渐变
		screen.sprite = Res.white;

		pos.x = 0f;
		pos.y = 0f;
		pos.z = -5f;
		screen.transform.position = pos;

		pos.x = 10f;
		pos.y = 10f;
		pos.z = 1f;
		screen.transform.localScale = pos;
		// Opacity rises as the timer falls. At 2 s it is 0, at 1 s it is 0.5, and at 0 s it is 1.
		_color [0].a = 1f - Timer_FadeOut * 0.5f;
		screen.color = _color [0];

		// Both sources fade in step with the sheet. Volume is half of the user's level at 1 s.
		SFX[0].volume = Timer_FadeOut * 0.5f * User.volume_SFX;
		SFX[1].volume = Timer_FadeOut * 0.5f * User.volume_SFX;

		if (Timer_FadeOut < 0f)
		{
			// Finishes the intro: records it as seen and saves, returns the camera to the main
			// layer, and raises isDone.
			ready = false;
			User.Prologue = true;
			User.Save ();

			Cam.Main.cullingMask=1<<Layer.Main;
			isDone = true;
		}
	}
}
