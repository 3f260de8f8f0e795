/// <summary>
/// The game's balance tables. Stats are indexed Evil, Int, Char, Magic, Str, as in TextData.Param;
/// a sixth boost column is income.
/// </summary>
class GameData {

	// What each of the nine actions adds to the five stats before boosts. Gains are scaled by the
	// boost and a roll of 0.6 to 1, losses by the roll alone.
	public static int[,]	Act_Param = {
		//	Evil	Int		Char	Magic	Str
		{	 40,	  0,	-10,	  0,	  0	},	//	0
		{	  0,	  0,	  0,	 40,	-10	},	//	1
		{	  0,	-10,	 40,	  0,	  0	},	//	2
		{	  0,	  0,	  0,	-10,	 40	},	//	3
		{	-10,	 40,	  0,	  0,	  0	},	//	4
		{	-15,	  0,	 25,	  0,	 25	},	//	5
		{	 25,	-10,	  0,	 25,	  0	},	//	6
		{	-20,	  0,	 20,	 20,	  0	},	//	7
		{	-20,	 25,	  0,	  0,	 25	}	//	8
	};

	// Percent weights of the card an action deals, cards 0 to 8; each row sums to 100. The action's
	// own card comes twice as often as each other one.
	public static int[,]	Act_CardGen = {
		{	20, 10, 10, 10, 10, 10, 10, 10, 10	},
		{	10, 20, 10, 10, 10, 10, 10, 10, 10	},
		{	10, 10, 20, 10, 10, 10, 10, 10, 10	},
		{	10, 10, 10, 20, 10, 10, 10, 10, 10	},
		{	10, 10, 10, 10, 20, 10, 10, 10, 10	},
		{	10, 10, 10, 10, 10, 20, 10, 10, 10	},
		{	10, 10, 10, 10, 10, 10, 20, 10, 10	},
		{	10, 10, 10, 10, 10, 10, 10, 20, 10	},
		{	10, 10, 10, 10, 10, 10, 10, 10, 20	}
	};

	// Cumulative thresholds out of 100 for the cards dealt at the moon change, by class: card j
	// comes when the roll is below column j and not below column j-1.
	public static int[,]	Class_Card = {
		{	12, 23, 34, 45, 56, 67, 78, 89, 100	},	//	0	baby
		{	20, 30, 40, 50, 60, 70, 85, 90, 100	},	//	1	evil
		{	10, 20, 30, 40, 60, 70, 80, 90, 100	},	//	2	int
		{	10, 30, 40, 50, 60, 70, 85, 90, 100	},	//	3	magic
		{	10, 20, 30, 50, 60, 70, 80, 95, 100	},	//	4	str
		{	10, 20, 40, 50, 60, 75, 80, 90, 100	},	//	5	char
		{	12, 23, 34, 45, 56, 67, 78, 89, 100	},	//	6	clumsy
		{	20, 30, 40, 50, 60, 70, 85, 90, 100	},	//	7	evil
		{	10, 20, 30, 40, 60, 70, 80, 90, 100	},	//	8	int
		{	10, 20, 30, 50, 60, 70, 80, 95, 100	},	//	9	str
		{	10, 20, 40, 50, 60, 75, 80, 90, 100	},	//	10	char
		{	12, 23, 34, 45, 56, 67, 78, 89, 100	},	//	11	clumsy
		{	15, 25, 35, 45, 60, 70, 80, 90, 100	},	//	12	evil, int
		{	15, 30, 40, 50, 60, 70, 85, 90, 100	},	//	13	evil, magic
		{	15, 25, 35, 50, 60, 70, 85, 95, 100	},	//	14	evil, str
		{	15, 25, 40, 50, 60, 70, 85, 90, 100	},	//	15	evil, char
		{	10, 25, 35, 45, 60, 70, 80, 90, 100	},	//	16	int, magic
		{	10, 20, 35, 45, 60, 70, 80, 90, 100	},	//	17	int, char
		{	10, 25, 35, 50, 60, 70, 80, 95, 100	},	//	18	str, magic
		{	10, 25, 40, 50, 60, 75, 85, 90, 100	}	//	19	char, magic
	};

	// Boost added to each stat's gains by class; the sixth column (income) is not used for classes.
	public static float[,]	Class_ParamBoost = {
		//	Evil	Int		Char	Magic	Str		Income
		{	0.0f,	0.0f,	0.0f,	0.0f,	0.0f,	0.0f	},	//	0
		{	0.2f,	0.0f,	0.0f,	0.0f,	0.0f,	0.0f	},	//	1
		{	0.0f,	0.2f,	0.0f,	0.0f,	0.0f,	0.0f	},	//	2
		{	0.0f,	0.0f,	0.0f,	0.2f,	0.0f,	0.0f	},	//	3
		{	0.0f,	0.0f,	0.0f,	0.0f,	0.2f,	0.0f	},	//	4
		{	0.0f,	0.0f,	0.2f,	0.0f,	0.0f,	0.0f	},	//	5
		{	0.1f,	0.1f,	0.1f,	0.1f,	0.1f,	0.0f	},	//	6
		{	0.3f,	0.0f,	0.0f,	0.0f,	0.0f,	0.0f	},	//	7
		{	0.0f,	0.3f,	0.0f,	0.0f,	0.0f,	0.0f	},	//	8
		{	0.0f,	0.0f,	0.0f,	0.0f,	0.3f,	0.0f	},	//	9
		{	0.0f,	0.0f,	0.3f,	0.0f,	0.0f,	0.0f	},	//	10
		{	0.2f,	0.2f,	0.2f,	0.2f,	0.2f,	0.0f	},	//	11
		{	0.2f,	0.2f,	0.0f,	0.0f,	0.0f,	0.0f	},	//	12
		{	0.2f,	0.0f,	0.0f,	0.2f,	0.0f,	0.0f	},	//	13
		{	0.2f,	0.0f,	0.0f,	0.0f,	0.2f,	0.0f	},	//	14
		{	0.2f,	0.0f,	0.2f,	0.0f,	0.0f,	0.0f	},	//	15
		{	0.0f,	0.2f,	0.0f,	0.2f,	0.0f,	0.0f	},	//	16
		{	0.0f,	0.2f,	0.2f,	0.0f,	0.0f,	0.0f	},	//	17
		{	0.0f,	0.0f,	0.0f,	0.2f,	0.2f,	0.0f	},	//	18
		{	0.0f,	0.0f,	0.2f,	0.2f,	0.0f,	0.0f	}	//	19
	};

	// What an item in use adds to the stats, as each item's effect line in TextData.Shop_ItemText
	// says ("CHAR. + 50"; the sword's "EVIL. 0" takes Evil to 0).
	public static int[,]	Item_Effect = {
		//	Evil	Int		Char	Magic	Str
		{	   0,	   0,	   0,	   0,	   0	},	//	0	coffin bed
		{	   0,	   0,	   0,	   0,	   0	},	//	1	piece of dream
		{	   0,	   0,	   0,	   0,	   0	},	//	2	goo
		{	   0,	   0,	  50,	   0,	   0	},	//	3	sunglasses
		{	   0,	   0,	   0,	   0,	   0	},	//	4	pot of gold
		{	   0,	   0,	   0,	   0,	   0	},	//	5	sulfur
		{	   0,	   0,	   0,	   0,	   0	},	//	6	magic club
		{	   0,	   0,	   0,	   0,	   0	},	//	7	game console
		{	   0,	   0,	   0,	   0,	   0	},	//	8	magical orb
		{	   0,	   0,	   0,	   0,	   0	},	//	9	alien device
		{	   0,	   0,	  50,	   0,	   0	},	//	10	wig
		{	   0,	   0,	   0,	   0,	   0	},	//	11	crown
		{	   0,	   0,	   0,	   0,	   0	},	//	12	suspicious drug
		{	   0,	 100,	   0,	   0,	   0	},	//	13	core unit
		{	-666,	   0,	   0,	   0,	   0	},	//	14	sword of light
		{	   0,	   0,	   0,	  50,	   0	},	//	15	voodoo doll
		{	 100,	   0,	   0,	   0,	   0	},	//	16	scroll
		{	   0,	   0,	   0,	  50,	   0	},	//	17	magical powder
		{	   0,	   0,	   0,	   0,	   0	},	//	18	magnifier
		{	   0,	   0,	   0,	   0,	 100	},	//	19	wrestler mask
		{	   0,	-100,	   0,	   0,	   0	}	//	20	troll hat
	};

	// What an item in use adds to the boosts ("BOOST 100%" is 1.0); the sixth column is income.
	public static float[,]	Item_Boost = {
		//	Evil	Int		Char	Magic	Str		Income
		{	1.0f,	0.0f,	0.0f,	0.0f,	0.0f,	0.0f	},	//	0
		{	0.0f,	0.0f,	1.0f,	0.0f,	0.0f,	0.0f	},	//	1
		{	0.0f,	0.0f,	0.0f,	1.0f,	0.0f,	0.0f	},	//	2
		{	0.0f,	0.0f,	0.0f,	0.0f,	0.0f,	0.0f	},	//	3
		{	0.0f,	0.0f,	0.0f,	0.0f,	0.0f,	1.0f	},	//	4
		{	1.0f,	0.0f,	0.0f,	0.0f,	0.0f,	0.0f	},	//	5
		{	0.0f,	0.0f,	0.0f,	1.0f,	0.0f,	0.0f	},	//	6
		{	0.0f,	0.0f,	0.0f,	0.0f,	0.0f,	0.0f	},	//	7
		{	1.0f,	1.0f,	1.0f,	1.0f,	1.0f,	0.0f	},	//	8
		{	0.0f,	1.0f,	0.0f,	0.0f,	0.0f,	0.0f	},	//	9
		{	0.0f,	0.0f,	0.0f,	0.0f,	0.0f,	0.0f	},	//	10
		{	0.0f,	0.0f,	1.0f,	0.0f,	0.0f,	0.0f	},	//	11
		{	0.0f,	0.0f,	0.0f,	0.0f,	2.0f,	0.0f	},	//	12
		{	0.0f,	0.0f,	0.0f,	0.0f,	0.0f,	0.0f	},	//	13
		{	0.0f,	0.0f,	0.0f,	0.0f,	0.0f,	0.0f	},	//	14
		{	0.0f,	0.0f,	0.0f,	0.0f,	0.0f,	0.0f	},	//	15
		{	0.0f,	0.0f,	0.0f,	0.0f,	0.0f,	0.0f	},	//	16
		{	0.0f,	0.0f,	0.0f,	0.0f,	0.0f,	0.0f	},	//	17
		{	0.0f,	1.0f,	0.0f,	0.0f,	0.0f,	0.0f	},	//	18
		{	0.0f,	0.0f,	0.0f,	0.0f,	0.0f,	0.0f	},	//	19
		{	0.0f,	0.0f,	0.0f,	0.0f,	0.0f,	0.0f	}	//	20
	};

	// Gold price of each item once unlocked, and the gems that unlock it.
	public static int[]		Shop_ItemPrice = {
		3000, 3000, 3000, 1000, 5000, 3000, 3000, 8000, 20000, 3000, 1000,
		3000, 6000, 2000, 5000, 1000, 2000, 1000, 3000, 2000, 2000
	};
	public static int[]		Shop_UnLockPrice = {
		5, 5, 5, 3, 10, 5, 5, 15, 30, 5, 3,
		5, 10, 5, 10, 3, 5, 3, 5, 5, 5
	};

	// The gold packs bought with gems, as TextData.Shop_GoldTitle and Shop_GoldPrice show them.
	public static int[]		Shop_GoldAmount = { 30000, 150000, 300000 };
	public static int[]		Shop_GoldGemPrice = { 10, 45, 80 };

	// Child support paid at each moon change, times the income boost.
	public const int		Income = 100;
}
