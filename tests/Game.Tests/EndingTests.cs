/*
 * Plays endings through to their card and back into a new game. A stage-two devil at its third
 * moon is saved, a month is run, and the ending's phases are stepped until the card waits for a
 * tap. The tap must start a fresh devil that keeps gold and items. Quitting mid-ending must reload
 * the month before, and the frog ending is checked both when forced and when rolled by an action.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class EndingTests {
	// Runs the ending's lines up to its card, which waits for a tap.
	static int ToTheCard(Host host) {
		Assert.True(Play.WaitFor(host, PhaseType.Ending_Phase_2, 10));
		Assert.Contains("OVER TIME, DEVILO GREW UP", Main.MsgText);
		Assert.True(Play.WaitFor(host, PhaseType.Ending_Phase_3, 10));
		Assert.Equal("HOW DID DEVILO\nGROW UP?", Main.MsgText);
		Assert.True(Play.WaitFor(host, PhaseType.Ending_Phase_4, 10));
		// The ending leaves Teo_Class at 20 plus the ending's number, so class 54 reads as ending
		// 34, as the frog test checks.
		return User.Teo_Class - 20;
	}

	// A saved stage-two devil at its third moon, whose next month ends in an ending.
	static Host BeforeAnEnding(string save) {
		Host host = Play.Room(save);
		User.Teo_Class = 7;
		User.Moon_Phase = 2;
		User.Teo_Name = "DEVILO";
		// Saved here so that the quit test's reload finds class 7 at moon 2.
		User.Save();
		return host;
	}

	[Fact]
	public void AStageTwoDevilsThirdMoonEndsAndANewDevilStarts() {
		string save = Play.NewSave();
		Host host = BeforeAnEnding(save);
		// This item count is checked after the tap, to show that items carry over to the new
		// devil.
		User.Item[3] = 2;
		Play.Month(host);
		Assert.Equal(PhaseType.Ending_Phase_1, Main.phase);
		int ending = ToTheCard(host);
		// The test accepts any of these four endings rather than a single one.
		Assert.Contains(ending, new[] { 1, 6, 10, 11 });
		Assert.True(User.Teo_Ending[ending]);
		Assert.Same(Res.Ending[ending], Main.Ending_Card[ending].sprite);
		// After two seconds the card's message starts with the ending's title and a blank line.
		host.Wait(2);
		Assert.StartsWith(TextData.Ending_Title[ending, 1] + "\n\n", Main.MsgText);
		Assert.Contains("text: " + TextData.Ending_Title[ending, 1], host.Show());
		int gold = User.Gold();

		host.TapAt(0, 0);
		Assert.True(Play.WaitFor(host, PhaseType.InGame, 5));
		Assert.Equal(0, User.Teo_Class);
		Assert.Equal(0, User.Moon_Phase);
		Assert.Equal("TEO", User.Teo_Name);
		Assert.All(User.Teo_Param, p => Assert.Equal(100, p));
		Assert.Equal(Enumerable.Range(0, 9), User.Card);
		Assert.Equal(gold, User.Gold());
		Assert.Equal(2, User.Item[3]);
		Assert.True(User.QuestComplete[10 + ending]);
		Assert.Same(Res.Teo[0], Main.Teo.sprite);
		// The flag is saved as a string with the text True, and D2 pads the number, so ending 6 is
		// written as Ending_06.
		Assert.Contains("Ending_" + ending.ToString("D2") + "\tstring\tTrue", File.ReadAllLines(save));

		for (int i = 0; i < 6; i++) host.Tap("Card_" + i);
		host.Tap("Yes");
		// Unlike a brand-new game's first month, where Skip stays off, the new devil's first month
		// after an ending has Skip on.
		Assert.True(ActAnimation.Skip.enabled);
	}

	[Fact]
	public void AQuitDuringAnEndingLeavesTheMonthBeforeItInTheSave() {
		string save = Play.NewSave();
		Host host = BeforeAnEnding(save);
		Play.Month(host);
		Assert.True(Play.WaitFor(host, PhaseType.Ending_Phase_4, 30));
		// Reloading the save mid-ending restarts with nothing the ending changed.
		Play.Room(save);
		Assert.Equal(PhaseType.InGame, Main.phase);
		Assert.Equal(7, User.Teo_Class);
		Assert.Equal(2, User.Moon_Phase);
	}

	[Fact]
	public void TheFrogWhitensTheScreenThenPlaysTheFrogEnding() {
		Host host = Play.Room();
		User.Teo_Name = "DEVILO";
		ActAnimation.FrogEnding = true;
		for (int i = 0; i < 6; i++) host.Tap("Card_" + i);
		host.Tap("Yes");
		Assert.True(Play.WaitFor(host, PhaseType.Ending_Frog, 30));
		Assert.Same(Res.white, Main.screen_black.sprite);
		// Half a second short of the timer, the frog phase must not yet have moved on.
		host.Wait(Phases.TmpTimer - 0.5f);
		Assert.Equal(PhaseType.Ending_Frog, Main.phase);
		Assert.Equal(54, ToTheCard(host) + 20);
		Assert.True(User.Teo_Ending[34]);
		host.TapAt(0, 0);
		Assert.True(Play.WaitFor(host, PhaseType.InGame, 5));
		Assert.False(ActAnimation.FrogEnding);
		Assert.Equal(0, User.Teo_Class);
	}

	[Fact]
	public void AnActionRollsTheFrogOnlyForAMagicalDullDevil() {
		Play.Room();
		Setup.Anim(true);
		for (int seed = 0; seed < 200; seed++) {
			UnityEngine.Random.InitState(seed);
			// The phase is reset before each call, so each seed's roll starts from the same step.
			ActAnimation.phase = 0;
			ActAnimation._update(7);
		}
		Assert.False(ActAnimation.FrogEnding);
		// Stat 3 is the one the star shows as Magic; stat 1 is lowered to 50.
		User.Teo_Param[3] = 150;
		User.Teo_Param[1] = 50;
		for (int seed = 0; seed < 200; seed++) {
			UnityEngine.Random.InitState(seed);
			ActAnimation.phase = 0;
			ActAnimation._update(0);
		}
		Assert.False(ActAnimation.FrogEnding);
		// The loop stops at the first seed whose roll sets the frog.
		for (int seed = 0; seed < 200 && !ActAnimation.FrogEnding; seed++) {
			UnityEngine.Random.InitState(seed);
			ActAnimation.phase = 0;
			ActAnimation._update(7);
		}
		Assert.True(ActAnimation.FrogEnding);
		Assert.True(User.QuestComplete[6]);
	}
}
