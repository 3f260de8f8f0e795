// Stand-in for the Unity engine's resources, saved preferences and application facts (not the
// engine). Every resource is a blank placeholder: no art or sound ships with the game here.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine {
	public class ResourceRequest {
		public Object asset { get; internal set; }
	}

	public static class Resources {
		/// <summary>
		/// A blank placeholder of the asked type for any path: sprites are 100 x 100 px at 100 px a
		/// unit, sound clips one second long.
		/// </summary>
		public static T Load<T>(string path) where T : Object, new() {
			T asset = new T();
			asset.name = path.Substring(path.LastIndexOf('/') + 1);
			Sprite sprite = asset as Sprite;
			if (sprite != null) {
				sprite.texture = new Texture2D(100, 100);
				sprite.pixelsPerUnit = 100f;
			}
			AudioClip clip = asset as AudioClip;
			if (clip != null) clip.length = 1f;
			return asset;
		}

		public static ResourceRequest LoadAsync<T>(string path) where T : Object, new() {
			return new ResourceRequest { asset = Load<T>(path) };
		}
	}

	/// <summary>One plain text file, a key a line, written on each set.</summary>
	public static class PlayerPrefs {
		static string path = "PlayerPrefs.txt";
		static Dictionary<string, object> prefs;

		/// <summary>Where the save lives; the host sets it before the game starts.</summary>
		public static void Open(string file) {
			path = file;
			prefs = null;
		}

		static Dictionary<string, object> Prefs {
			get {
				if (prefs != null) return prefs;
				prefs = new Dictionary<string, object>();
				if (File.Exists(path)) {
					foreach (string line in File.ReadAllLines(path)) {
						string[] part = line.Split('\t');
						if (part.Length < 3) continue;
						string value = part[2].Replace("\\n", "\n").Replace("\\t", "\t").Replace("\\\\", "\\");
						if (part[1] == "int") prefs[part[0]] = int.Parse(value, CultureInfo.InvariantCulture);
						else if (part[1] == "float") prefs[part[0]] = float.Parse(value, CultureInfo.InvariantCulture);
						else prefs[part[0]] = value;
					}
				}
				return prefs;
			}
		}

		static void Set(string key, object value) {
			Prefs[key] = value;
			File.WriteAllLines(path, Prefs.Select(p => p.Key + "\t" + (p.Value is int ? "int" : p.Value is float ? "float" : "string") + "\t"
				+ Convert.ToString(p.Value, CultureInfo.InvariantCulture).Replace("\\", "\\\\").Replace("\n", "\\n").Replace("\t", "\\t")));
		}

		static T Get<T>(string key, T defaultValue) {
			object value;
			return Prefs.TryGetValue(key, out value) && value is T ? (T)value : defaultValue;
		}

		public static bool HasKey(string key) { return Prefs.ContainsKey(key); }
		public static void SetInt(string key, int value) { Set(key, value); }
		public static void SetFloat(string key, float value) { Set(key, value); }
		public static void SetString(string key, string value) { Set(key, value); }
		public static int GetInt(string key) { return Get(key, 0); }
		public static float GetFloat(string key) { return Get(key, 0f); }
		public static string GetString(string key) { return Get(key, string.Empty); }
	}

	public enum SystemLanguage { English = 10, Korean = 23 }
	public enum RuntimePlatform { OSXPlayer = 1, IPhonePlayer = 8, Android = 11, LinuxPlayer = 13 }

	public static class Application {
		/// <summary>Korean where LANG starts with "ko", else English.</summary>
		public static SystemLanguage systemLanguage {
			get { return (Environment.GetEnvironmentVariable("LANG") ?? string.Empty).StartsWith("ko") ? SystemLanguage.Korean : SystemLanguage.English; }
		}
		public static RuntimePlatform platform { get { return RuntimePlatform.LinuxPlayer; } }
		public static void OpenURL(string url) { Console.WriteLine("open " + url); }
	}
}
