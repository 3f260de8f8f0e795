using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using UnityEngine;
using Xunit;

// The game's state is static: tests run one at a time, each on a fresh game.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Starts a fresh game in the stand-in player, as a new user would.</summary>
static class Play {
	public static string NewSave() {
		return Path.Combine(Path.GetTempPath(), "game-test-" + Guid.NewGuid().ToString("N") + ".txt");
	}

	// Every static field of the game as it stood before any game ran, arrays copied.
	static Dictionary<FieldInfo, object> initial;

	static object Copy(object value) {
		Array array = value as Array;
		return array == null ? value : array.Clone();
	}

	/// <summary>A fresh game on the given save (a new empty one by default).</summary>
	public static Host Start(string save = null, int seed = 1) {
		if (initial == null) {
			initial = new Dictionary<FieldInfo, object>();
			foreach (Type type in typeof(Main).Assembly.GetTypes())
				if (!type.IsGenericTypeDefinition && !type.IsDefined(typeof(CompilerGeneratedAttribute)))
					foreach (FieldInfo f in type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
						if (!f.IsLiteral && !f.IsInitOnly) initial[f] = Copy(f.GetValue(null));
		}
		foreach (KeyValuePair<FieldInfo, object> field in initial)
			field.Key.SetValue(null, Copy(field.Value));
		Engine.Reset();
		UnityEngine.Random.InitState(seed);
		return new Host(save ?? NewSave());
	}

	/// <summary>A fresh game past the prologue, in the room.</summary>
	public static Host Room(string save = null, int seed = 1) {
		Host host = Start(save, seed);
		if (Main.phase == PhaseType.Prologue) {
			host.TapAt(0, 0);
			host.Wait(3);
		}
		host.TapAt(0, 0);
		return host;
	}

	/// <summary>Runs up to the given seconds until the phase is reached; true when it is.</summary>
	public static bool WaitFor(Host host, PhaseType phase, float seconds = 120) {
		for (float t = 0; t < seconds && Main.phase != phase; t += 0.5f) host.Wait(0.5f);
		return Main.phase == phase;
	}

	/// <summary>Chooses cards 0 to 5 and runs the schedule to the next phase that waits.</summary>
	public static void Month(Host host) {
		for (int i = 0; i < 6; i++) host.Tap("Card_" + i);
		host.Tap("Yes");
		for (float t = 0; t < 120 && (Main.phase == PhaseType.Schedule_Animation || Main.phase == PhaseType.InGame_MoonChange
			|| Main.phase == PhaseType.InGame_AddCard || Main.phase == PhaseType.InGame_Class_Change); t += 0.5f)
			host.Wait(0.5f);
	}
}
