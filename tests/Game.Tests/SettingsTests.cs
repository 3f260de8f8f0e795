/*
 * Drives the settings dialog through Play and Host. Each test builds a game from a fresh or shared
 * save, taps named objects or screen points, advances time with Wait, and asserts on Main.phase,
 * on User values and on the text that Show renders. Several tests enter the room once with
 * Play.Room(save), so that a later Play.Start(save) on the same file opens on the title rather
 * than the prologue; this also checks that settings survive a restart. The credits test reads
 * private Credits fields by reflection to learn the hidden card layout.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

public class SettingsTests {
	[Fact]
	public void TheDialogOpensOnTheTitleAndInTheRoomAndATapElsewhereClosesIt() {
		// Entering the room once writes the save, so the Start below opens on the title, where
		// Settings can be tapped.
		string save = Play.NewSave();
		Play.Room(save);
		Host host = Play.Start(save);
		Assert.True(host.Tap("Settings"));
		Assert.Equal(PhaseType.Title_Settings, Main.phase);
		Assert.Contains("text: SETTINGS", host.Show());
		// A tap at (0, 4) closes the dialog and returns to the phase it was opened from.
		host.TapAt(0, 4);
		Assert.Equal(PhaseType.Title, Main.phase);
		Assert.DoesNotContain("SETTINGS", host.Show());

		// Tapping (0, 0) on the title enters the room, where Menu 2 opens the same dialog as
		// InGame_Settings.
		host.TapAt(0, 0);
		Assert.True(host.Tap("Menu 2"));
		Assert.Equal(PhaseType.InGame_Settings, Main.phase);
		// In the room, the dialog hides the cards, and they come back once it closes.
		Assert.DoesNotContain("Card_0", host.Show());
		host.TapAt(0, 4);
		Assert.Equal(PhaseType.InGame, Main.phase);
		Assert.Contains("Card_0", host.Show());
	}

	[Fact]
	public void TheMusicCheckboxTurnsTheMusicOffAndOnAndIsSaved() {
		string save = Play.NewSave();
		Host host = Play.Room(save);
		host.Tap("Menu 2");
		host.Tap("checkbox_Music");
		// Music off sets the stored volume to 0 and mutes both music sources, while the click
		// effect keeps full volume.
		Assert.Equal(0f, User.volume_Music);
		Assert.Same(Res.checkbox_no, Main.checkbox_Music.sprite);
		Assert.Equal(0f, Main.BGM_Idle.volume);
		Assert.Equal(0f, Main.BGM_Anim.volume);
		Assert.Equal(1f, Main.SFX_Click.volume);

		// After a restart from the same save the volume must still be 0, and turning music on
		// again restores 1 and the checked sprite.
		Play.Start(save);
		Assert.Equal(0f, User.volume_Music);
		host.Tap("Settings");
		host.Tap("checkbox_Music");
		Assert.Equal(1f, User.volume_Music);
		Assert.Same(Res.checkbox_yes, Main.checkbox_Music.sprite);
	}

	[Fact]
	public void TheSoundCheckboxTurnsEveryEffectSourceOff() {
		Host host = Play.Room();
		host.Tap("Menu 2");
		host.Tap("checkbox_SFX");
		Assert.Equal(0f, User.volume_SFX);
		// Every listed effect source drops to 0, while the idle music stays at 1.
		Assert.All(new[] { Main.SFX_DingDong, Main.SFX_Click, Main.SFX_Success, Main.SFX_Shine, Main.SFX_GetCoin }, s => Assert.Equal(0f, s.volume));
		Assert.Equal(1f, Main.BGM_Idle.volume);
		host.Tap("checkbox_SFX");
		// Turning sound back on gives GetCoin 0.5, not 1, so each source is expected to return to
		// its own level.
		Assert.Equal(0.5f, Main.SFX_GetCoin.volume);
	}

	[Fact]
	public void PrologueReplaysThePrologueAndEndsOnTheTitle() {
		string save = Play.NewSave();
		Play.Room(save);
		Host host = Play.Start(save);
		host.Tap("Settings");
		host.Tap("Prologue");
		Assert.Equal(PhaseType.Title_Prologue, Main.phase);
		// Ten seconds in, Prologue.ready must be set. WaitFor then allows up to 100 more for the
		// replay to reach Title, after which Settings must be tappable again.
		host.Wait(10);
		Assert.True(Prologue.ready);
		Assert.True(Play.WaitFor(host, PhaseType.Title, 100));
		Assert.True(host.Tap("Settings"));
	}

	[Fact]
	public void TheGalleryScrollsAndTellsOnlySeenEndings() {
		Host host = Play.Room();
		// Only ending 1 is marked as seen, and the name is set so the ending text can be checked
		// for it.
		User.Teo_Ending[1] = true;
		User.Teo_Name = "DEVILO";
		host.Tap("Menu 2");
		host.Tap("Gallery");
		Assert.Equal(PhaseType.Gallery, Main.phase);
		host.Wait(3);
		// After the opening wait the card camera sits at x 0, and a tap at (0, 0) neither leaves
		// the gallery nor starts a message (MsgTimer stays 0).
		Assert.Equal(0f, Cam.Cards.transform.position.x);
		host.TapAt(0, 0);
		Assert.Equal(PhaseType.Gallery, Main.phase);
		Assert.Equal(0f, Main.MsgTimer);

		// A drag of -1 in x moves the camera to x 0.5 within a second, which brings Ending_01 into
		// reach.
		host.Drag(-1, 0);
		host.Wait(1);
		Assert.Equal(0.5f, Cam.Cards.transform.position.x);
		Assert.True(host.Tap("Ending_01"));
		// The message opens with the ending title and two newlines, and it includes the name set
		// above.
		Assert.StartsWith("GHOST\n\n", Main.MsgText);
		Assert.Contains("DEVILO, WHO HAS", Main.MsgText);
		Assert.Contains("text: GHOST", host.Show());

		// A tap at (0, 4.5) leaves the gallery for the room's settings dialog and disables the
		// card camera.
		host.TapAt(0, 4.5f);
		Assert.Equal(PhaseType.InGame_Settings, Main.phase);
		Assert.False(Cam.Cards.enabled);
	}

	/// <summary>
	/// Reads a private instance field of Main.Credits by reflection. A wrong name leaves GetField
	/// returning null, so GetValue then throws.
	/// </summary>
	static T Field<T>(string name) {
		return (T)typeof(Credits).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Main.Credits);
	}

	[Fact]
	public void TheCreditsGameTurnsWrongPairsBackAndCompletesQuest9() {
		string save = Play.NewSave();
		Host host = Play.Room(save);
		host.Tap("Menu 2");
		host.Tap("Credits");
		Assert.Equal(PhaseType.Credits, Main.phase);
		host.Wait(3);
		// CardInfo gives each card's value and CardState whether it is face up. The checks below
		// read these same array objects after the taps.
		int[] info = Field<int[]>("CardInfo");
		bool[] up = Field<bool[]>("CardState");
		// Finds the first card whose value differs from card 0, so that the next two taps make a
		// mismatched pair.
		int wrong = Array.FindIndex(info, v => v != info[0]);
		host.Tap("Card______00");
		host.Wait(1);
		host.Tap("Card______" + wrong.ToString("D2"));
		Assert.True(up[0] && up[wrong]);
		host.Wait(3);
		// Three seconds later, both cards of the wrong pair must be face down again.
		Assert.False(up[0] || up[wrong]);

		// Taps the 16 cards grouped by value 0 through 7, so matching cards come one after another
		// and every pair stays up.
		for (int v = 0; v < 8; v++) {
			foreach (int i in Enumerable.Range(0, 16).Where(i => info[i] == v)) {
				host.Tap("Card______" + i.ToString("D2"));
				host.Wait(1);
			}
		}
		Assert.All(up, Assert.True);
		host.Tap("Home______");
		// Home must return to the room's settings within 5 seconds. The restart then shows that
		// quest 9 was stored as complete.
		Assert.True(Play.WaitFor(host, PhaseType.InGame_Settings, 5));
		Play.Start(save);
		Assert.True(User.QuestComplete[9]);
	}

	[Fact]
	public void MoreGamesOpensTheStorePage() {
		Host host = Play.Room();
		host.Tap("Menu 2");
		// Console output is captured while MoreGames is tapped and restored in finally even if the
		// tap throws. The output must begin with an open command for a web address.
		TextWriter stdout = Console.Out;
		StringWriter output = new StringWriter();
		Console.SetOut(output);
		try {
			host.Tap("MoreGames");
		} finally {
			Console.SetOut(stdout);
		}
		Assert.StartsWith("open https://", output.ToString());
	}
}
