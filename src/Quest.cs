/// <summary>
/// The 63 quests: their texts [quest, language], rewards and conditions. Quest 6 (the frog) is
/// completed by ActAnimation and quest 9 (the credits game) by Credits; Check completes the others
/// from the player's state. A completed quest stays completed.
/// </summary>
class Quest {
	public const int	Count = 63;
	// 0 to 4: a stat at 666; 10 to 45: each ending; 46 to 51: each stage-one class.
	const int			Q_Ending = 10, Q_Class = 46;

	public static bool	Notification = false;
	// The quest shown on each row of the list, as Setup.Quest_ orders them.
	public static int[]	QuestList = new int[Count];

	// 0 gem, 1 gold, 2 item (RewardAmount is then the item's index).
	public static int[]	RewardType = new int[Count];
	public static int[]	RewardAmount = new int[Count];
	public static string[,]	Text_Title = new string[Count, 2];
	public static string[,]	Text_Desc = new string[Count, 2];

	static string[,] Texts = {
		{	"악마성 666",			"EVIL 666",				"악마성을 666까지 올리세요.",				"RAISE EVILNESS TO 666."				},
		{	"지력 666",				"INTELLIGENCE 666",		"지력을 666까지 올리세요.",					"RAISE INTELLIGENCE TO 666."			},
		{	"매력 666",				"CHARISMA 666",			"매력을 666까지 올리세요.",					"RAISE CHARISMA TO 666."				},
		{	"마력 666",				"MAGIC 666",			"마력을 666까지 올리세요.",					"RAISE MAGIC TO 666."					},
		{	"체력 666",				"STRENGTH 666",			"체력을 666까지 올리세요.",					"RAISE STRENGTH TO 666."				},
		{	"저축왕",				"SAVER",				"10,000 골드를 모으세요.",					"HOLD 10,000 GOLD."						},
		{	"개구리 왕자",			"FROG PRINCE",			"개구리를 만나세요.",						"MEET THE FROG."						},
		{	"첫 아이템",			"FIRST ITEM",			"아이템을 하나 가지세요.",					"OWN AN ITEM."							},
		{	"꾸미기",				"DECORATE",				"아이템을 하나 사용하세요.",				"USE AN ITEM."							},
		{	"기억력 왕",			"MEMORY KING",			"크레딧에서 카드 짝을 모두 찾으세요.",		"FIND EVERY PAIR IN THE CREDITS."		},
		{	"완벽한 악마",			"PERFECT DEVIL",		"모든 능력치를 666까지 올리세요.",			"RAISE EVERY STAT TO 666."				},
		{	"부자",					"RICH",					"100,000 골드를 모으세요.",					"HOLD 100,000 GOLD."					},
		{	"수집가",				"COLLECTOR",			"아이템을 5개 가지세요.",					"OWN 5 ITEMS."							},
		{	"큰 수집가",			"GREAT COLLECTOR",		"아이템을 10개 가지세요.",					"OWN 10 ITEMS."							},
		{	"모든 아이템",			"ALL ITEMS",			"아이템을 모두 가지세요.",					"OWN EVERY ITEM."						},
		{	"멋쟁이 방",			"FANCY ROOM",			"아이템을 3개 함께 사용하세요.",			"USE 3 ITEMS AT ONCE."					},
		{	"엔딩 5개",				"5 ENDINGS",			"엔딩을 5개 보세요.",						"SEE 5 ENDINGS."						},
		{	"엔딩 10개",			"10 ENDINGS",			"엔딩을 10개 보세요.",						"SEE 10 ENDINGS."						},
		{	"엔딩 20개",			"20 ENDINGS",			"엔딩을 20개 보세요.",						"SEE 20 ENDINGS."						},
		{	"모든 엔딩",			"ALL ENDINGS",			"엔딩을 모두 보세요.",						"SEE EVERY ENDING."						},
		{	"성장기",				"GROWING UP",			"꼬마를 지나 다음 단계로 자라세요.",		"GROW PAST THE KID STAGE."				}
	};
	// The quest each row of Texts describes: 0 to 9, then 52 to 62.
	static int[] TextQuest = { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9, 52, 53, 54, 55, 56, 57, 58, 59, 60, 61, 62 };
	static int[,] Rewards = {
		{ 0, 5 }, { 0, 5 }, { 0, 5 }, { 0, 5 }, { 0, 5 }, { 0, 3 }, { 2, 15 }, { 1, 500 }, { 1, 500 }, { 0, 5 },
		{ 0, 20 }, { 0, 10 }, { 1, 2000 }, { 0, 5 }, { 0, 30 }, { 1, 2000 }, { 2, 7 }, { 2, 8 }, { 0, 20 }, { 0, 50 }, { 1, 1000 }
	};

	static Quest() {
		for (int i = 0; i < TextQuest.Length; i++)
			Fill(TextQuest[i], Texts[i, 0], Texts[i, 1], Texts[i, 2], Texts[i, 3], Rewards[i, 0], Rewards[i, 1]);
		for (int e = 0; e < 36; e++)
			Fill(Q_Ending + e, "엔딩: " + TextData.Ending_Title[e, 0], "ENDING: " + TextData.Ending_Title[e, 1],
				TextData.Ending_Title[e, 0] + " 엔딩을 보세요.", "SEE THE " + TextData.Ending_Title[e, 1] + " ENDING.", 1, 1000);
		for (int c = 1; c <= 6; c++)
			Fill(Q_Class + c - 1, TextData.Teo_Class[c, 0], TextData.Teo_Class[c, 1],
				TextData.Teo_Class[c, 0] + "(으)로 자라세요.", "GROW INTO A " + TextData.Teo_Class[c, 1] + ".", 1, 300);
	}

	static void Fill(int q, string titleKo, string titleEn, string descKo, string descEn, int type, int amount) {
		Text_Title[q, 0] = titleKo;	Text_Title[q, 1] = titleEn;
		Text_Desc[q, 0] = descKo;	Text_Desc[q, 1] = descEn;
		RewardType[q] = type;
		RewardAmount[q] = amount;
	}

	static int CountItems(int state) {
		int n = 0;
		for (int i = 0; i < User.Item.Length; i++)
			if (User.Item[i] >= state) n++;
		return n;
	}

	/// <summary>
	/// Completes every quest whose condition holds now and sets Notification while a completed
	/// quest's reward waits. It saves then, so a quest completed here or by its own screen (6, 9)
	/// is in the save.
	/// </summary>
	public static void Check() {
		bool[] done = new bool[Count];
		int gold = User.Gold();
		int endings = 0;
		bool all666 = true;
		for (int i = 0; i < 5; i++) {
			done[i] = User.Teo_Param[i] == 666;
			all666 &= done[i];
		}
		for (int e = 0; e < 36; e++) {
			done[Q_Ending + e] = User.Teo_Ending[e];
			if (User.Teo_Ending[e]) endings++;
		}
		for (int c = 1; c <= 6; c++)
			done[Q_Class + c - 1] = User.Teo_Class == c;
		done[5] = gold >= 10000;
		done[7] = CountItems(2) >= 1;
		done[8] = CountItems(3) >= 1;
		done[52] = all666;
		done[53] = gold >= 100000;
		done[54] = CountItems(2) >= 5;
		done[55] = CountItems(2) >= 10;
		done[56] = CountItems(2) >= 21;
		done[57] = CountItems(3) >= 3;
		done[58] = endings >= 5;
		done[59] = endings >= 10;
		done[60] = endings >= 20;
		done[61] = endings >= 36;
		done[62] = User.Teo_Class >= 7;

		Notification = false;
		for (int q = 0; q < Count; q++) {
			if (done[q])
				User.QuestComplete[q] = true;
			if (User.QuestComplete[q] && !User.QuestReward[q])
				Notification = true;
		}
		if (Notification)
			User.Save();
		if (Main.Notification != null)
			Main.Notification.enabled = Notification;
	}
}
