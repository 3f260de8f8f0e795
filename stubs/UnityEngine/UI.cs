// Stand-in for Unity's UI text (UnityEngine.UI, not the engine): a Text keeps what it shows, so a
// host can print it.
namespace UnityEngine.UI {
	public class CanvasScaler : Behaviour {
		public float dynamicPixelsPerUnit = 1f;
	}

	public class Text : Behaviour {
		public Font font;
		public int fontSize = 14;
		public string text = string.Empty;
		public Color color = Color.black;
		public TextAnchor alignment;
		public bool resizeTextForBestFit;
		public int resizeTextMinSize;
		public int resizeTextMaxSize;

		public RectTransform rectTransform { get { return (RectTransform)transform; } }

		public TextGenerationSettings GetGenerationSettings(Vector2 extents) {
			CanvasScaler scaler = GetComponent<CanvasScaler>();
			return new TextGenerationSettings { font = font, fontSize = fontSize, scaleFactor = scaler == null ? 1f : scaler.dynamicPixelsPerUnit };
		}
	}
}
