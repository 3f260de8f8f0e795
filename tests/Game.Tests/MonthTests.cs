/*
 * Runs the monthly schedule. It covers filling and clearing the six slots, the proceed prompt, and
 * the animation with its taps and Skip button. It also checks the moon change that pays income,
 * deals nine cards and saves, and the third moon's class change. A final test checks the stat
 * bounds that one action keeps.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class MonthTests {
	[Fact]
	public void CardTapsFillTheSlotsAndSixAskToProceed() {
		Host host = Play.Room();
		host.Tap("Card_3");
		host.Tap("Card_3");
		host.Tap("Card_5");
		// The second tap on card 3 adds nothing, so three taps give two slots.
		Assert.Equal(2, Main.ScheduleCount);
		Assert.Equal(new[] { 3, 5 }, Main.Schedule.Take(2));
		// Removing slot 0 moves card 5 to the front and empties slot 1's image.
		host.Tap("Schedule_0");
		Assert.Equal(1, Main.ScheduleCount);
		Assert.Equal(5, Main.Schedule[0]);
		Assert.Null(Main.Schedule_Slot[1].sprite);

		foreach (int c in new[] { 0, 1, 2, 4, 6 }) host.Tap("Card_" + c);
		Assert.Equal(PhaseType.InGame_Proceed, Main.phase);
		Assert.Contains("text: PROCEED WITH THIS SCHEDULE?", host.Show());
		// While the prompt is open, a card tap is ignored and the count stays 6.
		host.Tap("Card_7");
		Assert.Equal(6, Main.ScheduleCount);
		host.Tap("No");
		Assert.Equal(PhaseType.InGame, Main.phase);
		Assert.Equal(6, Main.ScheduleCount);
		// Freeing the last slot and filling it again opens the prompt again, with card 7 in slot
		// 5.
		host.Tap("Schedule_5");
		host.Tap("Card_7");
		Assert.Equal(PhaseType.InGame_Proceed, Main.phase);
		Assert.Equal(7, Main.Schedule[5]);
	}

	[Fact]
	public void AMonthRunsTheActionsPaysIncomeAndDealsNewCards() {
		string save = Play.NewSave();
		Host host = Play.Room(save);
		for (int i = 0; i < 6; i++) host.Tap("Card_" + i);
		host.Tap("Yes");
		Assert.Equal(PhaseType.Schedule_Animation, Main.phase);
		Assert.False(ActAnimation.Skip.enabled);
		host.Wait(1);
		// A tap during the animation adds one gold, so 100 becomes 101.
		host.TapAt(0, 0);
		Assert.Equal(101, User.Gold());
		host.Wait(8);
		// After nine seconds the count has fallen from 6 to 1 as the actions run.
		Assert.Equal(1, Main.ScheduleCount);
		int[] stats = User.Teo_Param.ToArray();
		Assert.Equal(stats[0] > 100, GameData.Act_Param[0, 0] > 0);

		Assert.True(Play.WaitFor(host, PhaseType.InGame_MoonChange, 60));
		Assert.Equal(1, User.Moon_Phase);
		// The moon change pays 100 more, so 101 becomes 201.
		Assert.Equal(201, User.Gold());
		Assert.Contains("message: YOU GOT CHILD SUPPORT EXPENSE 100 GOLD.", host.Show());
		Assert.True(Play.WaitFor(host, PhaseType.InGame, 5));
		Assert.Equal(0, Main.ScheduleCount);
		Assert.Same(Res.Moon[1], Main.Moon.sprite);
		for (int i = 0; i < 9; i++) Assert.Same(Res.Schedule[User.Card[i]], Main.Schedule_Card[i].sprite);
		Assert.Contains("text: 201", host.Show());

		string[] lines = File.ReadAllLines(save);
		Assert.Contains("MoonPhase\tint\t1", lines);
		Assert.Contains("Teo_Param_0\tint\t" + User.Teo_Param[0], lines);
		Assert.Contains("Card_08\tint\t" + User.Card[8], lines);
		// Starting again from the save must bring back the paid gold.
		Play.Start(save);
		Assert.Equal(201, User.Gold());
	}

	[Fact]
	public void FromTheSecondMonthSkipEndsEachActionAtOnce() {
		Host host = Play.Room();
		// From the second month on, Skip is shown and each tap ends the running action.
		User.Moon_Phase = 1;
		for (int i = 0; i < 6; i++) host.Tap("Card_" + i);
		host.Tap("Yes");
		Assert.True(ActAnimation.Skip.enabled);
		for (int i = 0; i < 6; i++) {
			host.Tap("Skip______");
			host.Wait(0.5f);
		}
		Assert.NotEqual(PhaseType.Schedule_Animation, Main.phase);
		Assert.Contains(User.Teo_Param, p => p != 100);
	}

	[Fact]
	public void TheThirdMoonChangesTheClassAndItsBoost() {
		string save = Play.NewSave();
		Host host = Play.Room(save);
		User.Moon_Phase = 2;
		// A high stat 1 picks class 2 at the third moon, and that class gives stat 1 a 1.2 boost.
		User.Teo_Param[1] = 400;
		Play.Month(host);
		Assert.Equal(PhaseType.InGame, Main.phase);
		Assert.Equal(2, User.Teo_Class);
		Assert.Equal(0, User.Moon_Phase);
		Assert.Same(Res.Teo[2], Main.Teo.sprite);
		Assert.Equal(2, Res.Teo_FaceNo);
		Assert.Equal(1.2f, User.Teo_ParamBoost[1], 3);
		Assert.Contains("Teo_Class\tint\t2", File.ReadAllLines(save));
	}

	[Fact]
	public void ActionsKeepStatsWithinTheirBoundsAndTheConsoleBlocksLosses() {
		Play.Room();
		Setup.Anim(true);
		User.Teo_Param[0] = 660;
		User.Teo_Param[2] = 3;
		// 660 plus action 0's gain stops at 666, and 3 minus its loss stops at 0.
		ActAnimation.ParamUp(0);
		Assert.Equal(666, User.Teo_Param[0]);
		Assert.Equal(0, User.Teo_Param[2]);
		User.Teo_Param[2] = 100;
		User.Item[7] = 3;
		ActAnimation.ParamUp(0);
		// With item 7 held, action 0's loss on stat 2 is not applied.
		Assert.Equal(100, User.Teo_Param[2]);
	}
}
