/*
 * Checks both shops through the Play and Host helpers. The gem and gold counters open Shop1, which
 * sells currency packs, and Menu 1 opens Shop2 for room items. Each test asserts on the phase, on
 * User balances and on the rendered text. A gem purchase is refused at first and succeeds after
 * UnityPurchasing.ApproveNextPurchase. The item test walks item 4 through stored states 0, 1, 2
 * and 3, matching the unlock, buy and use steps.
 */
using System.IO;
using UnityEngine;
using UnityEngine.Purchasing;
using Xunit;

public class ShopTests {
	[Fact]
	public void TheCountersAndMenu1OpenTheShopsAndATapElsewhereClosesThem() {
		Host host = Play.Room();
		Assert.True(host.Tap("UI_Gem"));
		Assert.Equal(PhaseType.InGame_Shop1, Main.phase);
		Assert.Contains("text: 30,000 GOLD", host.Show());
		host.TapAt(0, 4);
		Assert.Equal(PhaseType.InGame, Main.phase);
		Assert.DoesNotContain("GOLD", host.Show());

		Assert.True(host.Tap("Menu 1"));
		Assert.Equal(PhaseType.InGame_Shop2, Main.phase);
		Assert.Contains("text: COFFIN BED", host.Show());
		// Shop2 closes on a tap at (0, 4.5), while Shop1 closed at (0, 4).
		host.TapAt(0, 4.5f);
		Assert.Equal(PhaseType.InGame, Main.phase);
		Assert.DoesNotContain("COFFIN", host.Show());
	}

	[Fact]
	public void AGoldPackTakesGemsOnlyWhenThereAreEnough() {
		Host host = Play.Room();
		host.Tap("UI_Gold");
		// A new room starts with 100 gold and 0 gems, so Gold_0 is refused and the gold stays at
		// 100.
		host.Tap("Gold_0");
		Assert.Contains("message: SORRY, NOT ENOUGH GEM.", host.Show());
		Assert.Equal(100, User.Gold());

		// With 12 gems, Gold_0 gives 12 - 10 = 2 gems and 100 + 30000 = 30100 gold. The counters
		// show the new values after a 2 second wait.
		User.Gem(12);
		host.Wait(2);
		host.Tap("Gold_0");
		Assert.Equal(2, User.Gem());
		Assert.Equal(30100, User.Gold());
		host.Wait(2);
		Assert.Contains("text: 30100\n", host.Show());
		Assert.Contains("text: 2\n", host.Show());
	}

	[Fact]
	public void AGemPackIsRefusedUnpaidAndAnApprovedOneIsKept() {
		string save = Play.NewSave();
		Host host = Play.Room(save);
		host.Tap("UI_Gem");
		// Without approval the purchase fails, the shop stays open, and neither gems nor the paid
		// flag are set.
		host.Tap("Gem_1");
		Assert.Equal(PhaseType.InGame_Shop1, Main.phase);
		Assert.Contains("message: PURCHASE FAILED.", host.Show());
		Assert.Equal(0, User.Gem());
		Assert.False(User.IAP());

		// An approved Gem_1 gives 40 gems, hides the banner and moves the gold counter to y 4.6.
		// After a restart the paid flag and the gems remain, and no banner is made.
		UnityPurchasing.ApproveNextPurchase();
		host.Tap("Gem_1");
		Assert.Equal(PhaseType.InGame_Shop1, Main.phase);
		Assert.Equal(40, User.Gem());
		Assert.Contains("banner: hidden", host.Show());
		Assert.Equal(4.6f, Main.UI_Gold.transform.position.y);
		Play.Start(save);
		Assert.True(User.IAP());
		Assert.Equal(40, User.Gem());
		Assert.Contains("banner: none", host.Show());
	}

	[Fact]
	public void RestoreAnswersThereIsNothingToRestore() {
		Host host = Play.Room();
		host.Tap("UI_Gem");
		Assert.True(host.Tap("Restore"));
		Assert.Equal(PhaseType.InGame_Shop1, Main.phase);
		Assert.Contains("message: THERE'S NOTHING TO RESTORE.", host.Show());
	}

	[Fact]
	public void AnItemIsUnlockedBoughtPutInUseAndTakenOff() {
		string save = Play.NewSave();
		Host host = Play.Room(save);
		host.Tap("Menu 1");
		// Item 4 can't be tapped until the list is dragged by 5.
		Assert.False(host.Tap("Shop_List_04"));
		host.Drag(0, 5);
		Assert.True(host.Tap("Shop_List_04"));
		Assert.Equal(PhaseType.Shop_Item_Unlock, Main.phase);
		Assert.Equal(4, Main.selected);
		host.Tap("Yes");
		Assert.Contains("message: SORRY, NOT ENOUGH GEM.", host.Show());
		Assert.Equal(0, User.Item[4]);

		// With exactly the unlock price in gems, No backs out to Shop2, and Yes unlocks the item,
		// leaving Item[4] at 1 and 0 gems.
		User.Gem(GameData.Shop_UnLockPrice[4]);
		host.Tap("Shop_List_04");
		host.Tap("No");
		Assert.Equal(PhaseType.InGame_Shop2, Main.phase);
		host.Tap("Shop_List_04");
		host.Tap("Yes");
		Assert.Equal(1, User.Item[4]);
		Assert.Equal(0, User.Gem());
		Assert.Contains("message: ITEM UNLOCKED.", host.Show());

		// An unlocked item opens the buy prompt. With 100 gold the purchase is refused; after
		// adding the price, buying leaves 100 gold and Item[4] at 2.
		host.Tap("Shop_List_04");
		Assert.Equal(PhaseType.Shop_Item_Buy, Main.phase);
		host.Tap("Yes");
		Assert.Contains("message: SORRY, NOT ENOUGH GOLD.", host.Show());
		User.Gold(GameData.Shop_ItemPrice[4]);
		host.Tap("Shop_List_04");
		host.Tap("Yes");
		Assert.Equal(2, User.Item[4]);
		Assert.Equal(100, User.Gold());

		// Tapping a bought item puts it in use with no prompt: the state becomes 3, boost 5
		// becomes 2, the room sprite shows, and a tab-separated line is written to the save. A
		// second tap undoes all of these.
		host.Tap("Shop_List_04");
		Assert.Equal(3, User.Item[4]);
		Assert.Equal(2f, User.Teo_ParamBoost[5]);
		Assert.True(Main.Room_Item[4].enabled);
		Assert.Contains("Item_04\tint\t3", File.ReadAllLines(save));
		host.Tap("Shop_List_04");
		Assert.Equal(2, User.Item[4]);
		Assert.Equal(1f, User.Teo_ParamBoost[5]);
		Assert.False(Main.Room_Item[4].enabled);
	}

	[Fact]
	public void ItemsInUseChangeStatsWithinBounds() {
		// Shop_Item is called directly on items set to 2. Starting from 100, item 20 leaves param
		// 1 at 0 after the first call and at 100 after the second, and two calls for item 14 end
		// param 0 at 0. The test treats 0 and 100 as the limits.
		Host host = Play.Room();
		host.Tap("Menu 1");
		User.Item[20] = 2;
		User.Item[14] = 2;
		Func.Shop_Item(20);
		Assert.Equal(0, User.Teo_Param[1]);
		Func.Shop_Item(20);
		Assert.Equal(100, User.Teo_Param[1]);
		Func.Shop_Item(14);
		Func.Shop_Item(14);
		Assert.Equal(0, User.Teo_Param[0]);
	}
}
