// Stand-in for the Unity player (not Unity): it builds the game's one scene, runs frames and plays
// typed commands, one a line, as a player's touches.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;
using UnityEngine;
using UnityEngine.UI;
using Object = UnityEngine.Object;

public class Host {
	public const string Usage = "commands: tap NAME | tapat X Y | drag DX DY | wait S | type TEXT | show | quit\n";

	/// <summary>
	/// The scene: a camera tagged MainCamera and a GameObject holding Main, with the project's
	/// layer names given to the engine. The first frame starts the game, the second its parts.
	/// </summary>
	public Host(string prefsFile) {
		PlayerPrefs.Open(prefsFile);
		foreach (FieldInfo f in typeof(Layer).GetFields(BindingFlags.Public | BindingFlags.Static))
			Engine.LayerNames[(int)f.GetValue(null)] = f.Name;
		GameObject camera = new GameObject("Main Camera");
		camera.tag = "MainCamera";
		camera.AddComponent<Camera>();
		new GameObject("Main").AddComponent<Main>();
		Engine.Frame();
		Engine.Frame();
	}

	/// <summary>The enabled camera that draws the component's layer and has its centre in view.</summary>
	static Camera Viewer(Component c) {
		foreach (Camera cam in Object.FindObjectsOfType<Camera>().Where(k => k.enabled && (k.cullingMask & (1 << c.gameObject.layer)) != 0).OrderByDescending(k => k.depth)) {
			Vector3 s = cam.WorldToScreenPoint(c.transform.position);
			if (s.x >= cam.rect.x * Screen.width && s.x <= (cam.rect.x + cam.rect.width) * Screen.width
				&& s.y >= cam.rect.y * Screen.height && s.y <= (cam.rect.y + cam.rect.height) * Screen.height)
				return cam;
		}
		return null;
	}

	public void Wait(float seconds) {
		for (int i = 0; i < Mathf.RoundToInt(seconds / Engine.FrameTime); i++)
			Engine.Frame();
	}

	// One frame with the finger down at each point in turn, the last one lifting it.
	void Touch(params Vector2[] points) {
		for (int i = 0; i < points.Length; i++) {
			Input.touches.Clear();
			TouchPhase phase = i == 0 ? TouchPhase.Began : i == points.Length - 1 ? TouchPhase.Ended : TouchPhase.Moved;
			Input.touches.Add(new Touch { position = points[i], phase = phase });
			Engine.Frame();
		}
		Input.touches.Clear();
		Engine.Frame();
	}

	/// <summary>
	/// Taps the centre of the enabled collider named NAME, through the camera that draws it there.
	/// </summary>
	public bool Tap(string name) {
		Collider2D col = Object.FindObjectsOfType<Collider2D>()
			.FirstOrDefault(c => c.enabled && c.name == name && Viewer(c) != null);
		if (col == null) return false;
		Vector2 screen = Viewer(col).WorldToScreenPoint(col.transform.position);
		Touch(screen, screen);
		return true;
	}

	/// <summary>Taps world point X,Y of the camera the game reads input from.</summary>
	public void TapAt(float x, float y) {
		Vector2 screen = IO.Cam.WorldToScreenPoint(new Vector3(x, y, 0.0f));
		Touch(screen, screen);
	}

	/// <summary>Drags from the centre of the view by DX,DY world units, over ten frames.</summary>
	public void Drag(float dx, float dy) {
		Vector3 centre = IO.Cam.transform.position;
		Vector2 from = IO.Cam.WorldToScreenPoint(centre);
		Vector2 to = IO.Cam.WorldToScreenPoint(centre + new Vector3(dx, dy, 0.0f));
		Vector2[] points = new Vector2[11];
		for (int i = 0; i <= 10; i++)
			points[i] = from + (to - from) * (i / 10.0f);
		Touch(points);
	}

	/// <summary>Answers the open on-screen keyboard.</summary>
	public bool Type(string text) {
		TouchScreenKeyboard keyboard = TouchScreenKeyboard.current;
		if (keyboard == null || keyboard.status != TouchScreenKeyboard.Status.Visible) return false;
		keyboard.text = text;
		keyboard.status = TouchScreenKeyboard.Status.Done;
		Engine.Frame();
		return true;
	}

	/// <summary>
	/// The phase, every text an enabled camera draws, the message box, the banner and the names
	/// of the colliders that can be tapped now.
	/// </summary>
	public string Show() {
		StringBuilder sb = new StringBuilder();
		sb.Append("phase: ").Append(Main.phase).Append('\n');
		foreach (Text t in Object.FindObjectsOfType<Text>())
			if (t.enabled && !string.IsNullOrEmpty(t.text) && Viewer(t) != null)
				sb.Append("text: ").Append(t.text.Replace("\n", " / ")).Append('\n');
		if (Main.MsgTimer > 0.0f)
			sb.Append("message: ").Append(Main.MsgText.Replace("\n", " / ")).Append('\n');
		if (TouchScreenKeyboard.current != null && TouchScreenKeyboard.current.status == TouchScreenKeyboard.Status.Visible)
			sb.Append("keyboard: ").Append(TouchScreenKeyboard.current.text).Append('\n');
		sb.Append("banner: ").Append(AdMobHandler.bannerView == null ? "none" : AdMobHandler.bannerView.Shown ? "shown" : "hidden").Append('\n');
		string[] names = Object.FindObjectsOfType<Collider2D>()
			.Where(c => c.enabled && Viewer(c) != null).Select(c => c.name).Distinct().ToArray();
		sb.Append("tap: ").Append(string.Join(", ", names)).Append('\n');
		return sb.ToString();
	}

	/// <summary>Plays one typed command and returns what it prints.</summary>
	public string Command(string line) {
		string[] word = line.Trim().Split(new[] { ' ' }, 2, StringSplitOptions.RemoveEmptyEntries);
		if (word.Length == 0) return string.Empty;
		string arg = word.Length > 1 ? word[1] : string.Empty;
		string[] nums = arg.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
		float a, b;
		switch (word[0]) {
		case "tap":
			return Tap(arg) ? string.Empty : "nothing named " + arg + " can be tapped now\n";
		case "tapat":
			if (nums.Length != 2 || !Num(nums[0], out a) || !Num(nums[1], out b)) break;
			TapAt(a, b);
			return string.Empty;
		case "drag":
			if (nums.Length != 2 || !Num(nums[0], out a) || !Num(nums[1], out b)) break;
			Drag(a, b);
			return string.Empty;
		case "wait":
			if (nums.Length != 1 || !Num(nums[0], out a)) break;
			Wait(a);
			return string.Empty;
		case "type":
			return Type(arg) ? string.Empty : "no keyboard is open\n";
		case "show":
			return Show();
		}
		return Usage;
	}

	static bool Num(string s, out float f) {
		return float.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out f);
	}
}
