/*
 * Covers launch. A fresh save plays the prologue through to the title and records that it was
 * seen, and a later start skips it. A tap on the title opens a new room with default stats and a
 * banner for unpaid players, and the room's speech follows the LANG environment variable.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class StartTests {
	[Fact]
	public void FirstStartPlaysThePrologueToTheTitleAndSavesIt() {
		string save = Play.NewSave();
		Host host = Play.Start(save);
		Assert.Equal(PhaseType.Prologue, Main.phase);
		// The prologue is still running at 60 seconds and has reached the title by 90.
		host.Wait(60);
		Assert.Equal(PhaseType.Prologue, Main.phase);
		host.Wait(30);
		Assert.Equal(PhaseType.Title, Main.phase);
		// The save stores the seen prologue as a tab-separated string line.
		Assert.Contains("Prologue\tstring\tTrue", File.ReadAllLines(save));

		// The last panel fades out over a second.
		host = Play.Start();
		// Steps one frame at a time, for at most 3000 frames, until the prologue reaches phase 50.
		// Half a second into the fade, the first cut's alpha must lie near 0.5.
		for (int i = 0; i < 3000 && Prologue.phase != 50; i++) host.Wait(Engine.FrameTime);
		host.Wait(0.5f);
		Assert.Equal(50, Prologue.phase);
		Assert.InRange(Prologue.Cut[0].color.a, 0.4f, 0.6f);
	}

	[Fact]
	public void ATapDuringThePrologueSkipsToItsFade() {
		Host host = Play.Start();
		host.Wait(3);
		// A tap three seconds in sets isSkip, and 2.5 seconds later the title is up.
		host.TapAt(0, 0);
		Assert.True(Prologue.isSkip);
		host.Wait(2.5f);
		Assert.Equal(PhaseType.Title, Main.phase);
	}

	[Fact]
	public void ASecondStartGoesStraightToTheTitle() {
		string save = Play.NewSave();
		Play.Room(save);
		Play.Start(save);
		Assert.Equal(PhaseType.Title, Main.phase);
	}

	[Fact]
	public void ATapOnTheTitleOpensTheRoomWithANewDevil() {
		Host host = Play.Room();
		Assert.Equal(PhaseType.InGame, Main.phase);
		string show = host.Show();
		// Both counters render: 100 gold and 0 gems.
		Assert.Contains("text: 100\n", show);
		Assert.Contains("text: 0\n", show);
		Assert.Equal(100, User.Gold());
		Assert.Equal(0, User.Gem());
		Assert.Equal(0, User.Teo_Class);
		Assert.All(User.Teo_Param, p => Assert.Equal(100, p));
		// The room has nine cards, Card_0 to Card_8, and an empty schedule with no slot sprites.
		for (int i = 0; i < 9; i++) Assert.Contains("Card_" + i, show);
		Assert.Equal(0, Main.ScheduleCount);
		Assert.All(Main.Schedule_Slot, s => Assert.Null(s.sprite));

		Vector3 pos = Main.Teo.transform.position;
		host.Wait(10);
		// Within 10 seconds the devil must either move in x or say a non-empty line that Show
		// renders.
		Assert.True(Main.Teo.transform.position.x != pos.x || host.Show().Contains("text: " + Main.Speak_Text.text + "\n") && Main.Speak_Text.text != "");
	}

	[Fact]
	public void AnUnpaidPlayersStartShowsTheBanner() {
		Host host = Play.Start();
		Assert.Contains("banner: shown", host.Show());
	}

	[Fact]
	public void TheRoomSpeaksKoreanUnderAKoreanLanguage() {
		string lang = Environment.GetEnvironmentVariable("LANG");
		// LANG is set before the room is built and restored in finally. After waiting up to 20
		// seconds for speech, the line must be one of the five entries TextData.TeoSpeak[0, l, 0].
		Environment.SetEnvironmentVariable("LANG", "ko_KR.UTF-8");
		try {
			Host host = Play.Room();
			for (int i = 0; i < 20 && Main.Speak_Text.text == ""; i++) host.Wait(1);
			Assert.Contains(Main.Speak_Text.text, Enumerable.Range(0, 5).Select(l => TextData.TeoSpeak[0, l, 0]));
			Assert.Contains("text: " + Main.Speak_Text.text + "\n", host.Show());
		} finally {
			Environment.SetEnvironmentVariable("LANG", lang);
		}
	}
}
