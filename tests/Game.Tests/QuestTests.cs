/*
 * Drives the quest list: its order, scrolling and closing, and paying each reward only once. An
 * item reward that is already fully held pays out as gold. Quest.Check sets completion from the
 * game state and never clears it.
 */
using System.IO;
using UnityEngine;
using Xunit;

public class QuestTests {
	[Fact]
	public void TheListPutsWaitingRewardsFirstScrollsAndClosesOnATapAway() {
		Host host = Play.Room();
		User.QuestComplete[5] = true;
		User.QuestReward[5] = true;
		User.Teo_Param[3] = 666;
		Quest.Check();
		Assert.True(Main.Notification.enabled);
		Assert.True(host.Tap("Quest"));
		Assert.Equal(PhaseType.InGame_Quest, Main.phase);
		// An unpaid finished quest comes first and a paid one comes last.
		Assert.Equal(3, Quest.QuestList[0]);
		Assert.Equal(5, Quest.QuestList[Quest.Count - 1]);
		Assert.Contains("text: MAGIC 666 <color=red>(GET REWARD!)</color>", host.Show());

		Assert.False(host.Tap("Quest_List_06"));
		// Entry 6 cannot be tapped until a drag of 8 scrolls it into view.
		host.Drag(0, 8);
		Assert.True(host.Tap("Quest_List_06"));
		Assert.Equal(PhaseType.InGame_Quest, Main.phase);
		host.TapAt(0, 4.8f);
		Assert.Equal(PhaseType.InGame, Main.phase);
	}

	[Fact]
	public void ACompletedQuestPaysItsRewardOnce() {
		string save = Play.NewSave();
		Host host = Play.Room(save);
		User.Teo_Param[0] = 666;
		Quest.Check();
		host.Tap("Quest");
		// Tapping an unfinished quest pays nothing.
		host.Tap("Quest_List_01");
		Assert.Equal(0, User.Gem());
		host.Tap("Quest_List_00");
		Assert.Equal(5, User.Gem());
		Assert.Contains("message: YOU EARNED 5 GEM.", host.Show());
		Assert.True(User.QuestReward[0]);
		Assert.Equal(0, Quest.QuestList[Quest.Count - 1]);
		Assert.False(Quest.Notification);
		Assert.False(Main.Notification.enabled);
		Assert.Contains("QuestReward_00\tstring\tTrue", File.ReadAllLines(save));
		// After scrolling to the end, tapping again pays no second reward.
		host.Drag(0, 100);
		host.Tap("Quest_List_62");
		Assert.Equal(5, User.Gem());
	}

	[Fact]
	public void AnItemRewardUnlocksSellsOrPaysItsPrice() {
		Host host = Play.Room();
		// Quest 6, the frog, rewards item 15.
		int[] before = { 0, 1, 3 };
		int[] after = { 1, 2, 3 };
		// Holding 0 or 1 of the item, the reward adds one; holding 3, it adds none and pays the
		// item's shop price in gold with an already-have message.
		int[] gold = { 100, 100, 100 + GameData.Shop_ItemPrice[15] };
		for (int i = 0; i < 3; i++) {
			User.Item[15] = before[i];
			User.QuestComplete[6] = true;
			User.QuestReward[6] = false;
			host.Tap("Quest");
			host.Tap("Quest_List_00");
			Assert.Equal(after[i], User.Item[15]);
			Assert.Equal(gold[i], User.Gold());
			host.TapAt(0, 4.8f);
		}
		Assert.Contains("YOU ALREADY HAVE THIS ITEM.", Main.MsgText);
	}

	[Fact]
	public void CheckCompletesQuestsFromTheStateAndKeepsThem() {
		Play.Room();
		User.Item[2] = 3;
		User.Teo_Ending[34] = true;
		User.Teo_Class = 4;
		Quest.Check();
		Assert.True(User.QuestComplete[7] && User.QuestComplete[8]);
		Assert.True(User.QuestComplete[44]);
		Assert.True(User.QuestComplete[49]);
		Assert.False(User.QuestComplete[6] || User.QuestComplete[9] || User.QuestComplete[58]);
		// Completion stays set after the state that caused it is undone.
		User.Teo_Class = 0;
		User.Item[2] = 0;
		Quest.Check();
		Assert.True(User.QuestComplete[49] && User.QuestComplete[8]);
	}
}
