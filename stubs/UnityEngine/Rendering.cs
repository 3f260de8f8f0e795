// Stand-in for the Unity engine's drawing side (not a renderer: nothing is drawn to pixels).
// Sprites, cameras, canvases and the immediate-mode GUI keep what they are given, so a host can
// tell what would be on screen.
using System;
using System.Linq;

namespace UnityEngine {
	public enum SpriteDrawMode { Simple, Sliced, Tiled }
	public enum SpriteMaskInteraction { None, VisibleInsideMask, VisibleOutsideMask }
	public enum CameraClearFlags { Skybox = 1, SolidColor = 2, Depth = 3, Nothing = 4 }
	public enum RenderMode { ScreenSpaceOverlay, ScreenSpaceCamera, WorldSpace }
	public enum TextAnchor { UpperLeft, UpperCenter, UpperRight, MiddleLeft, MiddleCenter, MiddleRight, LowerLeft, LowerCenter, LowerRight }

	public static class Screen {
		public static int width = 1080;
		public static int height = 1920;
	}

	public class Texture : Object {
		public int width { get; protected set; }
		public int height { get; protected set; }
	}

	public class Texture2D : Texture {
		public Texture2D(int width, int height) { this.width = width; this.height = height; }
		public void SetPixel(int x, int y, Color color) { }
		public void Apply() { }
	}

	public class Sprite : Object {
		public Texture2D texture { get; internal set; }
		public float pixelsPerUnit { get; internal set; }
		// No atlas here: a sprite covers its whole texture.
		public Rect rect { get { return new Rect(0, 0, texture.width, texture.height); } }
		internal Vector2 size { get { return new Vector2(texture.width / pixelsPerUnit, texture.height / pixelsPerUnit); } }
	}

	public class Font : Object { }

	public class Renderer : Component {
		public bool enabled = true;
		public int sortingOrder;
	}

	public class SpriteRenderer : Renderer {
		Sprite _sprite;
		Vector2 _size;
		public Color color = Color.white;
		public bool flipX;
		public SpriteDrawMode drawMode;
		public SpriteMaskInteraction maskInteraction;

		public Sprite sprite {
			get { return _sprite; }
			set { _sprite = value; if (value != null) _size = value.size; }
		}
		public Vector2 size { get { return _size; } set { _size = value; } }
	}

	public class SpriteMask : Behaviour {
		public Sprite sprite;
	}

	public class Canvas : Behaviour {
		public RenderMode renderMode;
		public int sortingOrder;
		public bool overrideSorting;
	}

	public class Camera : Behaviour {
		public float depth;
		public int cullingMask = -1;
		public CameraClearFlags clearFlags = CameraClearFlags.Skybox;
		public Color backgroundColor;
		public bool orthographic;
		public float orthographicSize = 5f;
		public float fieldOfView = 60f;
		public Rect rect = new Rect(0f, 0f, 1f, 1f);

		/// <summary>The first enabled camera tagged MainCamera.</summary>
		public static Camera main {
			get { return Object.FindObjectsOfType<Camera>().FirstOrDefault(c => c.enabled && c.gameObject.tag == "MainCamera"); }
		}

		float PixelHeight { get { return rect.height * Screen.height; } }
		Vector2 PixelCentre { get { return new Vector2((rect.x + rect.width * 0.5f) * Screen.width, (rect.y + rect.height * 0.5f) * Screen.height); } }

		// World units per pixel at distance z from the camera.
		float UnitsPerPixel(float z) {
			if (orthographic) return 2f * orthographicSize / PixelHeight;
			return 2f * z * (float)Math.Tan(fieldOfView * 0.5f * Math.PI / 180.0) / PixelHeight;
		}

		// z is the distance from the camera; a perspective camera gives its own position at z 0.
		public Vector3 ScreenToWorldPoint(Vector3 p) {
			Vector3 pos = transform.position;
			float upp = UnitsPerPixel(p.z);
			Vector2 c = PixelCentre;
			return new Vector3(pos.x + (p.x - c.x) * upp, pos.y + (p.y - c.y) * upp, pos.z + p.z);
		}

		public Vector3 WorldToScreenPoint(Vector3 w) {
			Vector3 pos = transform.position;
			float upp = UnitsPerPixel(w.z - pos.z);
			Vector2 c = PixelCentre;
			return new Vector3(c.x + (w.x - pos.x) / upp, c.y + (w.y - pos.y) / upp, w.z - pos.z);
		}
	}

	public struct TextGenerationSettings {
		public Font font;
		public int fontSize;
		public float scaleFactor;
	}

	/// <summary>Measures text from its length and font size: half a font size a character.</summary>
	public class TextGenerator {
		static string[] Lines(string text) {
			return System.Text.RegularExpressions.Regex.Replace(text ?? string.Empty, "<[^>]*>", string.Empty).Split('\n');
		}
		public float GetPreferredWidth(string text, TextGenerationSettings settings) {
			return Lines(text).Max(l => l.Length) * settings.fontSize * 0.5f * settings.scaleFactor;
		}
		public float GetPreferredHeight(string text, TextGenerationSettings settings) {
			return Lines(text).Length * settings.fontSize * settings.scaleFactor;
		}
	}

	public class GUIStyleState {
		public Color textColor;
	}

	public class GUIStyle {
		public int fontSize;
		public Font font;
		public TextAnchor alignment;
		public GUIStyleState normal = new GUIStyleState();
	}

	public enum EventType { Repaint = 7 }

	// The engine calls OnGUI once a frame, as the repaint.
	public class Event {
		public static Event current = new Event();
		public EventType type { get { return EventType.Repaint; } }
	}

	public static class GUI {
		public static void DrawTexture(Rect position, Texture image) { }
		// Keeps what it drew this frame, so the host can print it.
		public static void Label(Rect position, string text, GUIStyle style) { Engine.GuiLabels.Add(text); }
	}
}
