// Stand-in for the Unity engine's audio (not the engine): nothing is heard; a source plays for
// its clip's length.
namespace UnityEngine {
	public class AudioClip : Object {
		public float length { get; internal set; }
	}

	public class AudioSource : Behaviour {
		public AudioClip clip;
		public float volume = 1f;
		public bool loop;
		public float time;
		public bool isPlaying { get; private set; }

		public void Play() { isPlaying = clip != null; }
		public void Stop() { isPlaying = false; time = 0f; }

		internal void Advance(float deltaTime) {
			if (!isPlaying) return;
			time += deltaTime;
			if (time < clip.length) return;
			if (loop) time -= clip.length;
			else Stop();
		}
	}
}
