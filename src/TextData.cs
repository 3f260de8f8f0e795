/*
 * Holds the game's player-facing text as static tables, and other code reads it by index. In each
 * two-language table one index picks the language: 0 holds the Korean text and 1 the English.
 * One-dimensional arrays carry one message per language. Two-dimensional tables pair a row (a
 * stat, a class, an ending, a shop slot) with the language column. The three-dimensional tables
 * add a further axis: TeoSpeak is indexed by group, line and then language, and Shop_ItemText by
 * item, language and then field, so the language index is not always last. Row counts match across
 * related tables: Teo_Class, Teo_Desc and TeoSpeak each have 20 rows, and Ending_Title and
 * Ending_Text each have 36. The class has no methods, so tokens such as ##, #GOLD# and #NAME# stay
 * in the strings for the calling code to replace.
 */
using UnityEngine;
using System;

/// <summary>
/// Declared with no access modifier, so it is internal to its assembly. Every member is static, so
/// callers write TextData.Field[...] and never need an instance. The public arrays are plain static
/// fields, not readonly. A write through any index, such as TextData.Teo_Name[1] = "X", changes
/// that text for every later reader until the app restarts.
/// </summary>
class TextData
{
	//	Boost 관련 텍스트
	const string	s_Boost_1 = "100%";
	/// <summary>
	/// Same form as the constant above it: a private, language-neutral percentage string. It holds
	/// a single value shared by both languages rather than a two-entry array. Being private, it can
	/// be read only inside this class.
	/// </summary>
	const string	s_Boost_2 = "200%";

	/// <summary>
	/// Index 0 holds the Korean form and index 1 the English form, so Teo_Name[1] gives "TEO". The
	/// same language value must be used here as for every other table. A value of 2 or more throws
	/// IndexOutOfRangeException, and so does any negative value, because each one-dimensional table
	/// in this class has exactly two entries.
	/// </summary>
	public static string[]				Teo_Name	=
	{	"떼오"												//	"TEO_Name_00"
	,	"TEO"												//	"TEO_Name_01"
	};

	/// <summary>
	/// The two entries are laid out differently. The English text breaks onto a second line with
	/// \n, while the Korean text is a single line. Any text box that shows this message must
	/// therefore fit two lines when the English column is chosen.
	/// </summary>
	public static string[]				CannotBeNull =
	{	"한 글자 이상 입력해 주세요."						//	"TEO_CannotBeNull_00"
	,	"NAME SHOULD CONTAIN\nAT LEAST ONE LETTER."			//	"TEO_CannotBeNull_01"
	};

	/// <summary>
	/// A plain yes/no question with no token to replace, so callers can show either entry exactly
	/// as written.
	/// </summary>
	public static string[]				Proceed =
	{	"선택한 스케쥴대로 진행할까요?"						//	"Menu_Proceed_00"
	,	"PROCEED WITH THIS SCHEDULE?"						//	"Menu_Proceed_01"
	};

	/// <summary>
	/// In a regular C# string literal, "\\" is one backslash character, so entry 0 is a single
	/// backslash and entry 1 is a dollar sign. The Korean column of Shop_GemPrice starts with the
	/// same escaped backslash ahead of its amounts. That way the symbol a player sees next to a
	/// price matches this table in both languages.
	/// </summary>
	public static string[]				MoneySymbol =
	{	"\\"												//	"Menu_MoneySymbol_00"
	,	"$"													//	"Menu_MoneySymbol_01"
	};

	//	능력치 이름 (축약형)
	public static string[]			ParamShort	=
	{	"Evil."												//	"Menu_ParamShort_00"
	,	"Int."												//	"Menu_ParamShort_01"
	,	"Char."												//	"Menu_ParamShort_02"
	,	"Magic"												//	"Menu_ParamShort_03"
	,	"Str."												//	"Menu_ParamShort_04"
	,	string.Empty										//	"Menu_ParamShort_05"
	}	;	//	참고) 마지막 항목은 단지 인덱스를 맞추기 위한 것.


	/// <summary>
	/// Both entries start with a space, so appending one straight onto another string keeps a gap
	/// between the two. The &lt;color=red&gt;…&lt;/color&gt; pair is Unity rich-text markup. It
	/// turns red only in a text component that has rich text enabled; in any other component the
	/// tags show up as literal characters.
	/// </summary>
	public static string[]				QuestCompleted =
	{	" <color=red>(보상을 받으세요!)</color>"			//	"Menu_QuestCompleted_00"
	,	" <color=red>(GET REWARD!)</color>"					//	"Menu_QuestCompleted_01"
	};

	/// <summary>
	/// Has the same leading space as the QuestCompleted texts but no colour tags. This state
	/// therefore shows in the text component's default colour, while the completed-but-unrewarded
	/// state shows in red.
	/// </summary>
	public static string[]				QuestRewarded =
	{	" (완료)"											//	"Menu_QuestRewarded_00"
	,	" (REWARDED)"										//	"Menu_QuestRewarded_01"
	};

	/// <summary>
	/// ## marks where the gold amount belongs in the sentence. This class has no methods, so the
	/// caller must replace it. For example, replacing "##" with "500" in entry 1 gives "YOU EARNED
	/// 500 GOLD." If the text is shown without that replacement, the ## appears literally.
	/// </summary>
	public static string[]				GetGold =
	{	"## 골드를 받았습니다."								//	"Menu_GetGold_00"
	,	"YOU EARNED ## GOLD."								//	"Menu_GetGold_01"
	};

	/// <summary>
	/// Uses the same ## token and sentence shape as the gold message above. One replacement routine
	/// can therefore handle both: replacing "##" with "40" in entry 1 gives "YOU EARNED 40 GEM."
	/// </summary>
	public static string[]				GetGem =
	{	"## 젬을 받았습니다."								//	"Menu_GetGem_00"
	,	"YOU EARNED ## GEM."								//	"Menu_GetGem_01"
	};

	/// <summary>
	/// Here ## stands where a name reads naturally ("YOU UNLOCKED\n##."), so the replacement is
	/// text, not an amount. The Korean entry puts the token before its line break and the English
	/// entry after it, so the line split falls at a different place in each language.
	/// </summary>
	public static string[]				UnLockedItem =
	{	"## 아이템을\n잠금 해제했습니다."					//	"Menu_UnlockedItem_00"
	,	"YOU UNLOCKED\n##."									//	"Menu_UnlockedItem_01"
	};

	/// <summary>
	/// Built the same way as the unlock message above: ## takes a name, and \n splits the text into
	/// two lines in both languages. In the English entry the name ends up alone on the second line,
	/// followed by a period.
	/// </summary>
	public static string[]				GetItem =
	{	"## 아이템을\n얻었습니다."							//	"Menu_GetItem_00"
	,	"YOU GOT\n##."										//	"Menu_GetItem_00"
	};

	/// <summary>
	/// Each entry is a two-line message in which ## stands for a gold amount on the second line.
	/// For example, replacing "##" with "1000" in entry 1 gives "YOU ALREADY HAVE THIS ITEM.\nYOU
	/// EARNED 1000 GOLD INSTEAD." The comment below each string sits on its own line, between the
	/// two array elements.
	/// </summary>
	public static string[]				GetGoldInsteadItem =
	{	"이미 가지고 있는 아이템입니다.\n대신 ## 골드를 받았습니다."
		//	"TEO_GetGoldInsteadItemList_00"
	,	"YOU ALREADY HAVE THIS ITEM.\nYOU EARNED ## GOLD INSTEAD."
		//	"TEO_GetGoldInsteadItemList_00"
	};

	/// <summary>
	/// Uses #GOLD# as its token instead of the ## used by the other gold messages. A routine that
	/// replaces only "##" leaves this text unchanged, so the caller must replace "#GOLD#" for this
	/// table. In the English entry, replacing it with "300" gives "…EXPENSE 300 GOLD."
	/// </summary>
	public static string[]				GetIncome =
	{	"양육비 #GOLD# GOLD를 입수했습니다."				//	"TEO_GetIncome_00"
	,	"YOU GOT CHILD SUPPORT EXPENSE #GOLD# GOLD."			//	"TEO_GetIncome_01"
	};

	/// <summary>
	/// #NAME# appears once in each entry. String.Replace replaces every occurrence, so a single
	/// call fills it in. The Korean line puts the token directly before a particle with no space,
	/// so whatever replaces #NAME# is followed immediately by that character.
	/// </summary>
	public static string[]				Ending_1 =
	{	"어느덧 #NAME#도 자라,\n운명의 시기를 맞이했다."
		//	"TEO_EndingText_01"
	,	"OVER TIME, #NAME# GREW UP\nAND NOW IT'S TIME TO FACE DESTINY."
		//	"TEO_EndingText_11"
	};
	
	/// <summary>
	/// The Korean entry writes the particle after #NAME# as 은(는). This shows both particle forms,
	/// so the sentence reads correctly whether or not the inserted name ends in a final consonant.
	/// The English entry needs no such device, and both entries split into two lines with \n.
	/// </summary>
	public static string[]				Ending_2 =
	{	"#NAME#은(는) 과연...\n어떤 모습으로 성장했을까?"
		//	"TEO_EndingText_02"
	,	"HOW DID #NAME#\nGROW UP?"
		//	"TEO_EndingText_12"
	};

	/// <summary>
	/// The first of five purchase and restore messages that share one layout: two entries, Korean
	/// at 0 and English at 1, with no tokens to replace. In this message both languages break onto
	/// a second line with \n at the same point.
	/// </summary>
	public static string[]			PurchaseSucceed		=	//	IAB "Purchase Succeed"
	{	"구매에 성공했습니다.\n감사합니다!"	//	"TEO_IAB_PurchaseSucceed_00"
	,	"PURCHASE SUCCEED.\nTHANK YOU!"		//	"TEO_IAB_PurchaseSucceed_01"
	}	;

	/// <summary>
	/// A single-line message in both languages with no token, so it can be shown exactly as written
	/// without any replacement step.
	/// </summary>
	public static string[]			PurchaseFailed		=	//	IAB "Purchase Failed"
	{	"구매에 실패했습니다."				//	"TEO_IAB_PurchaseFailed_00"
	,	"PURCHASE FAILED."					//	"TEO_IAB_PurchaseFailed_01"
	}	;

	/// <summary>
	/// Asks the player to retry. Neither entry carries a token or a line break, so the text is
	/// fixed and needs no preparation before display.
	/// </summary>
	public static string[]			IAPTryLater			=	//	IAB "Try again later"
	{	"잠시 후 다시 시도해 주세요."		//	"TEO_IAB_IAPTryLater_00"
	,	"PLEASE TRY AGAIN LATER."			//	"TEO_IAB_IAPTryLater_01"
	}	;

	/// <summary>
	/// Reports that the purchase check has finished, without saying whether anything was found. The
	/// message for the case where nothing was found is the separate table that follows.
	/// </summary>
	public static string[]			RestoreChecked		=	//	IAB "Purchase check Finished"
	{	"구매 내역 확인을 마쳤습니다."		//	"TEO_IAB_RestoreChecked_00"
	,	"FINISHED CHECK PURCHASES."			//	"TEO_IAB_RestoreChecked_01"
	}	;

	/// <summary>
	/// States that there is nothing to restore. Like the other purchase messages, it has exactly
	/// two entries, so any language index outside 0 to 1 throws.
	/// </summary>
	public static string[]			RestoreFailedNothing	=	//	IAB "Restore nothing"
	{	"복원할 내역이 없습니다."			//	"TEO_IAB_RestoreFailedNothing_00"
	,	"THERE'S NOTHING TO RESTORE."		//	"TEO_IAB_RestoreFailedNothing_01"
	}	;

	/// <summary>
	/// A [5,2] table indexed as [stat, language]. Its stat order (evilness, intelligence, charisma,
	/// magic, strength) is the same as the first five entries of ParamShort, so one stat index
	/// gives both the full name and the short name. For example, Param[3,1] is "Magic" and
	/// ParamShort[3] is also "Magic". Param.GetLength(0) is 5, while ParamShort.Length is 6.
	/// </summary>
	public static string[,]		Param	=	//	"R_TEO_Param_XX_XX"
	{ {	"악마성"	,	"Evilness"		}
	, {	"지력"		,	"Intelligence"	}
	, {	"매력"		,	"Charisma"		}
	, {	"마력"		,	"Magic"			}
	, {	"체력"		,	"Strength"		}
	}	;
	
	/// <summary>
	/// A [20,2] table indexed as [class, language], so Teo_Class[8,1] is "BRAINY". Teo_Desc and the
	/// first dimension of TeoSpeak also have 20 rows, and their rows match by content, so one class
	/// index reaches the name, the description and the speech group together. For example, index 3
	/// gives "MYSTY KID", a description of a magic-using kid devil, and the speech group that
	/// starts "ABRACADABRA~".
	/// </summary>
	public static string[,]	Teo_Class =																
	{ {"아기 악마"		,	"BABY DEVIL"		}	//	"TEO_Class_000"
	, {"꼬마 말썽이"	,	"SCALLYWAG KID"		}	//	"TEO_Class_001"
	, {"꼬마 똘똘이"	,	"BRAINY KID"		}	//	"TEO_Class_002"
	, {"꼬마 마수리"	,	"MYSTY KID"			}	//	"TEO_Class_003"
	, {"꼬마 튼튼이"	,	"HEFTY KID"			}	//	"TEO_Class_004"
	, {"꼬마 멋쟁이"	,	"PRETENDY KID"		}	//	"TEO_Class_005"
	, {"꼬마 덜렁이"	,	"CLUMSY KID"		}	//	"TEO_Class_006"
	, {"말썽이"		,	"SCALLYWAG"			}	//	"TEO_Class_007"
	, {"똘똘이"		,	"BRAINY"			}	//	"TEO_Class_008"
	, {"튼튼이"		,	"HEFTY"				}	//	"TEO_Class_009"
	, {"멋쟁이"		,	"PRETENDY"			}	//	"TEO_Class_010"
	, {"덜렁이"		,	"CLUMSY"			}	//	"TEO_Class_011"
	, {"악동이"		,	"MISCHIEVY"			}	//	"TEO_Class_012"
	, {"어둠이"		,	"OCCULTY"			}	//	"TEO_Class_013"
	, {"골목대장"		,	"BULLY"				}	//	"TEO_Class_014"
	, {"배드보이"		,	"BAD BOY"			}	//	"TEO_Class_015"
	, {"현명이"		,	"SAGACIOUS"			}	//	"TEO_Class_016"
	, {"우등이"		,	"SMARTY"			}	//	"TEO_Class_017"
	, {"힘법이"		,	"MIGHTY"			}	//	"TEO_Class_018"
	, {"환상이"		,	"FANCY"				}	//	"TEO_Class_019"
	}	;
	
	/// <summary>
	/// A [20,2] table indexed as [class, language], with rows in the same order as Teo_Class. The +
	/// between literals only splits long lines in the source; each cell is still one string. Inside
	/// a cell, \n starts a new line and \n\n leaves a blank line before a closing remark. Because
	/// the table is rectangular, adding a row means giving it both language cells.
	/// </summary>
	public static string[,]	Teo_Desc =																
	{ {"알에서 갓 태어난 아기 악마.\n무한한 가능성을 지니고 있다.\n\n과연 마왕이 되려는 꿈을 이룰 수 있을까???"															//	"TEO_ClassDesc_000"
	  ,	"A NEW-BORN BABY DEVIL.\nHAS UNLIMITED POSSIBILITY.\n\nCOULD THIS BABY BE THE DEVIL KING???"										//	"TEO_ClassDesc_001"
	  }
	, {"꼬마 악마들 중에서 가장 악마다운 악마.\n귀여운 얼굴 뒤에는 사악한 꿍꿍이가 가득하다.\n\n인간은 본래 악하다 - 순자"									//	"TEO_ClassDesc_002"
	  ,	"A MOST EVIL ONE AMONG KID DEVILS.\nHE IS HIDING EVIL SCHEMES BEHIND THE CUTE FACE.\n\nHUMANS ARE "
	  +	"ORIGINALLY EVIL - XUN ZI."																				//	"TEO_ClassDesc_003"
	  }
	, {"영리하고 아는 것이 많은 우등생 꼬마 악마.\n안경은 사실 똑똑해보이려고 쓴 것이라는 소문이 있다."						//	"TEO_ClassDesc_004"
	  ,	"A SMART KID DEVIL WHO HAS RICH KNOWLEDGE.\nTHERE IS RUMOR THAT THE GLASSES ARE ACTUALLY INTENDED "
	  +	"TO LOOK SMART."																						//	"TEO_ClassDesc_005"
	  }
	, {"마술에 능한 신비한 꼬마 악마.\n어쩐지 비둘기들과 친하게 지내는 것 같다."												//	"TEO_ClassDesc_006"
	  ,	"A MYSTIC KID DEVIL WHO'S CAPABLE OF MAGIC.\nIT SEEMS TO BE SOMEWHAT FAMILIAR WITH DOVES."				//	"TEO_ClassDesc_007"
	  }
	, {"어린이답지 않게 힘이 센 꼬마 악마.\n튼튼이 악마처럼 되고 싶다면, 편식을 하지 말자."								//	"TEO_ClassDesc_008"
	  ,	"A KID DEVIL WHOSE STRENGTH IS NOT LIKE A KID.\nDON'T BE A PICKY EATER IF YOU WANT TO BE LIKE HIM."		//	"TEO_ClassDesc_009"
	  }
	, {"멋쟁이 꼬마 악마.\n목도리는 여름에도 하고 다니는 것 같다."											//	"TEO_ClassDesc_010"
	  ,	"A FASHIONABLE KID DEVIL.\nHE SEEMS TO WEAR SHAWL EVEN IN SUMMER."										//	"TEO_ClassDesc_011"
	  }
	, {"덜렁이 꼬마 악마.\n잠은 충분히 자고 있지만, 언제나 졸린 눈을 하고 있다."									//	"TEO_ClassDesc_012"
	  ,	"A CLUMSY KID DEVIL.\nHE'S SLEEPING ENOUGH, BUT ALWAYS SLEEPY EYES."									//	"TEO_ClassDesc_013"
	  }
	, {"꼬마 말썽이에서 업그레이드 되었다.\n사악함이 두 배.\n다행히도 사악한 계획을 실행할 능력은 부족한 듯 하다."		//	"TEO_ClassDesc_014"
	  ,	"AN UPGRADED SCALLYWAG.\nDOUBLE EVILNESS.\nFORTUNATELY, HE SEEMS TO LACK THE ABILITY TO EXECUTE "
	  +	"EVIL PLANS."																							//	"TEO_ClassDesc_015"
	  }
	, {"늘 책을 가지고 다니는 똑똑한 악마.\n하지만 항상 똑같은 책을 가지고 다닌다는 소문이 있다."					//	"TEO_ClassDesc_016"
	  ,	"A SMART DEVIL WHO ALWAYS CARRYING A BOOK.\nBUT THERE ARE RUMORS THAT HE ALWAYS CARRY THE SAME "
	  +	"BOOK."																								//	"TEO_ClassDesc_017"
	  }
	, {"자신감 넘치는 건강한 악마.\n근육질은 아니지만, 힘이 세고 체력도 좋다.\n단, 꼭 운동을 잘 한다는 의미는 아니다."			//	"TEO_ClassDesc_018"
	  ,	"A HEALTHY DEVIL FULL OF CONFIDENCE.\nHE IS NOT MUSCULAR, BUT STRONG AND HAVE GOOD STAMINA.\nHOWEVER, "
	  +	"IT DOES NOT MEAN HE IS A GOOD AT SPORTS."																//	"TEO_ClassDesc_019"
	  }
	, {"젠틀하고 말쑥한 악마.\n영국식 억양으로 말하지만 영국엔 가 본 적이 없다."								//	"TEO_ClassDesc_020"
	  ,	"A GENTLE, NEAT DEVIL.\nHE SPEAKS IN ENGLISH ACCENTS BUT HAVE NEVER BEEN TO ENGLISH."					//	"TEO_ClassDesc_021"
	  }
	, {"늘 실수투성이인 칠칠치 못한 악마.\n보고 있으면 잔소리를 하고 싶어서 견딜 수 없게 된다.\n하지만 항상 웃고 있는 미워할 수 없는 악마."
													//	"TEO_ClassDesc_022"
	  ,	"A DEVIL WHO IS ALWAYS FULL OF MISTAKES.\nIF YOU SEE HIM, YOU WILL NOT BE ABLE TO ENDURE NAGGING.\nBUT NOBODY "
	  +	"CAN HATE THIS SMILING DEVIL."																			//	"TEO_ClassDesc_023"
	  }
	, {"영리한 머리를 온통 사악한 말썽에만 쓰는 골치아픈 악마.\n"
	+	"하필 말도 잘 해서 더 미운 네 살 아이 같은 악마."														//	"TEO_ClassDesc_024"
	  ,	"A WRETCHED DEVIL WHO USES HIS CLEVER BRAIN ALL OVER THE WICKED TROUBLE.\nHE IS LIKE A NAUGHTY "
	  +	"4 YEAR OLD, PLEASE STOP HIM TALKING AT LEAST."															//	"TEO_ClassDesc_025"
	  }
	, {"누구라도 어두운 기운을 느낄 수 있는 무서운 악마.\n저주 마법에 특히 능한 것 같다."								//	"TEO_ClassDesc_026"
	  ,	"A TERRIBLE DEVIL WHOM ANYONE CAN FEEL HIS DARK AURA.\nHE SEEMS TO BE ESPECIALLY GOOD AT CURSES."		//	"TEO_ClassDesc_027"
	  }
	, {"동네 아이들을 괴롭히는 못된 불량배 같은 악마.\n언제 마주칠지 모르니 10 골드 정도는 가지고 다니자."					//	"TEO_ClassDesc_028"
	  ,	"A DEVIL LIKE A BAD BULLY WHO BULLIES NEIGHBORHOOD.\nYOU WILL BE BETTER TO CARRY AROUND 10 GOLD IN "
	  +	"PREPARATION FOR FACING HIM."																			//	"TEO_ClassDesc_029"
	  }
	, {"못됐지만 어딘지 매력적인 나쁜 남자 악마.\n스타일도 상당히 좋다."											//	"TEO_ClassDesc_030"
	  ,	"A BAD, BUT DEMONIC ATTRACTIVE DEVIL.\nALSO HAS A VERY GOOD STYLE."										//	"TEO_ClassDesc_031"
	  }
	, {"장차 대현자가 될 자질을 지닌 영재 마법사 악마.\n실수로 개구리가 되는 마법 실패 따위는 하지 않는다."					//	"TEO_ClassDesc_032"
	  ,	"A GIFTED MAGICIAN DEVIL WHO IS GOOD ENOUGH TO BECOME A GREAT SAGE.\nHE NEVER MAKES FAILURE LIKE "
	  +	"BECOMING A FROG."																					//	"TEO_ClassDesc_033"
	  }
	, {"공부도 잘 하고 스타일도 좋은 엄마 친구 아들 같은 악마.\n영화에나 나올 것 같지만 실제로 존재한다."					//	"TEO_ClassDesc_034"
	  ,	"A SMART, CHARMING DEVIL LIKE MR. PERFECT IN MY MOTHER'S NAGGING.\nYOU MAY THINK IT SOUND LIKE A "
	  +	"MOVIE CHARACTER, BUT HE EXISTS."																		//	"TEO_ClassDesc_035"
	  }
	, {"마법에도 능하고 힘도 센 특이한 악마.\n뭘 해도 잘 할 수 있을 것 같다.\n도르마무와 거래를 시키자."						//	"TEO_ClassDesc_036"
	  ,	"AN EXTRAORDINARY DEVIL WHO IS GOOD AT MAGIC AND STRENGTH.\nHE SEEMS CAN DO ANYTHING.\nSEND "
	  +	"HIM BARGAIN WITH DORMAMMU."																			//	"TEO_ClassDesc_037"
	  }
	, {"멋진 마법 솜씨를 지닌 매력적인 악마. "
	  + "반할 것 같은 기분이 들면 혹시 마법에 걸린 건 아닐지 의심해 보자."										//	"TEO_ClassDesc_038"
	  ,	"A CHARMING DEVIL WITH AWESOME MAGIC SKILLS.\nIF YOU FEEL LIKE FALLING IN LOVE WITH HIM, LET'S "
	  +	"SUSPECT IF YOU ARE ENCHANTED."																		//	"TEO_ClassDesc_039"
	  }
	}	;

	/// <summary>
	/// A [20,5,2] table indexed as [group, line, language]: 20 groups that match the Teo_Class
	/// rows, five lines per group, then the language. For example, TeoSpeak[4,3,1] is "MIGHTY FINE
	/// MORNING!". A rectangular initializer must be the same size everywhere, so a sixth line in
	/// one group is rejected unless every group gets one. Some lines include #NAME#, so callers
	/// that show a line should replace that token first.
	/// </summary>
	public static string[,,]			TeoSpeak	=	//	"TEO_TeoSpeak_XXX_YY"
	{ { {"맘마?"															,	"MAMMA?"								}	//	TEO_TeoSpeak_000_00"
	  , {"안아줘!"															,	"HUG!"									}	//	TEO_TeoSpeak_000_01"
	  , {"까까!"															,	"SNACK!"								}	//	TEO_TeoSpeak_000_02"
	  , {"마왕이 될 거야!"													,	"I WILL BE AN ARCH DEVIL!"				}	//	TEO_TeoSpeak_000_03"
	  , {"이몸의 이름은 #NAME#! 기억해 둬!"								,	"MY GREAT NAME IS #NAME#! REMEMBER THIS!"}	//	TEO_TeoSpeak_000_04"
	  }
	, { {"저리 가."															,	"GO AWAY."								}	// "TEO_TeoSpeak_001_00"
	  , {"싫어."															,	"NEVER."								}	// "TEO_TeoSpeak_001_01"
	  , {"아니야."															,	"NO."									}	// "TEO_TeoSpeak_001_02"
	  , {"거짓말."															,	"YOU'RE LYING."							}	// "TEO_TeoSpeak_001_03"
	  , {"..."																,	"..."									}	// "TEO_TeoSpeak_001_04"
	  } 
	, { {"f(χ) = χsin(χ²) + 1"												,	"f(χ) = χsin(χ²) + 1"					}	// "TEO_TeoSpeak_002_00"
	  , {"죽느냐 사느냐 그것이 문제로다."									,	"TO BE OR NOT TO BE, THAT IS THe QUESTION."	}	// "TEO_TeoSpeak_002_01"
	  , {"3.141592653589793..."												,	"3.141592653589793..."					}	// "TEO_TeoSpeak_002_02"
	  , {"제1조 1항. 대한민국은 민주공화국이다."							,	"CONGRESS SHALL MAKE NO LAW RESPECTING AN..."}	// "TEO_TeoSpeak_002_03"
	  , {"마리오가 실존 인물이 아니라고? 세상에!"							,	"MARIO ISN'T REAL MAN? NO WAY!"			}	// "TEO_TeoSpeak_002_04"
	  }
	, { {"수리수리~"														,	"ABRACADABRA~"							}	// "TEO_TeoSpeak_003_00"
	  , {"비비디 바비디 부!"												,	"BIBBIDI BOBBIDI BOO!"					}	// "TEO_TeoSpeak_003_01"
	  , {"비둘기가 어디갔지?"												,	"WHERE'S MY PIGEON?"					}	// "TEO_TeoSpeak_003_02"
	  , {"토끼야! 어디있니?"												,	"BUNNY! WHERE ARE YOU?"					}	// "TEO_TeoSpeak_003_03"
	  , {"헤헷!"															,	"HE, HE!"								}	// "TEO_TeoSpeak_003_04"
	  } 
	, { {"하나! 둘!"														,	"ONE! TWO!"								}	// "TEO_TeoSpeak_004_00"
	  , {"배고파!"															,	"I'M HUNGRY!"							}	// "TEO_TeoSpeak_004_01"
	  , {"셋! 넷!"															,	"THREE! FOUR!"							}	// "TEO_TeoSpeak_004_02"
	  , {"힘세고 좋은 아침!"												,	"MIGHTY FINE MORNING!"					}	// "TEO_TeoSpeak_004_03"
	  , {"호랑이 기운 솟아나요!"											,	"THEY'RE GR-R-REAT!"					}	// "TEO_TeoSpeak_004_04"
	  } 
	, { {"사과같은 내 얼굴~"												,	"MY FACE IS LIKE AN APPLE~"				}	// "TEO_TeoSpeak_005_00"
	  , {"텔레비전에 내가 나왔으면~"										,	"IF I COULD COME OUT ONCE ON THE TV~"	}	// "TEO_TeoSpeak_005_01"
	  , {"머릿결이 거칠어졌어."												,	"MY HAIR GOT ROUGH."					}	// "TEO_TeoSpeak_005_02"
	  , {"거울이 어디있지?"													,	"WHERE'S THE MIRROR?"					}	// "TEO_TeoSpeak_005_03"
	  , {"#NAME#. 이름도 멋져~"												,	"#NAME#. WHAT A WONDERFUL NAME."		}	// "TEO_TeoSpeak_005_04"
	  } 
	, { {"졸려..."															,	"SLEEPY..."								}	// "TEO_TeoSpeak_006_00"
	  , {"귀찮아..."														,	"ANNOYING..."							}	// "TEO_TeoSpeak_006_01"
	  , {"아, 음... 뭐라고요?"												,	"UH, UMM... WHAT?"						}	// "TEO_TeoSpeak_006_02"
	  , {"부탁해, 내일의 #NAME#..."											,	"THANK YOU, TOMORROW'S #NAME#..."		}	// "TEO_TeoSpeak_006_03"
	  , {"우와..."															,	"WOW..."								}	// "TEO_TeoSpeak_006_04"
	  } 
	, { {"뭘 봐?"															,	"HEY, WHAT ARE YOU LOOKING AT?"			}	// "TEO_TeoSpeak_007_00"
	  , {"심심해"															,	"BORING"								}	// "TEO_TeoSpeak_007_01"
	  , {"쳇!"																,	"SHEESH!"								}	// "TEO_TeoSpeak_007_02"
	  , {"두고보자"															,	"YOU WON'T GET AWAY WITH THIS."			}	// "TEO_TeoSpeak_007_03"
	  , {"#NAME#? 이름이 이게 뭐야!"										,	"#NAME#? IT SUCKS. IT SUCKS!"			}	// "TEO_TeoSpeak_007_04"
	  } 
	, { {"'달아나지 마라' 짜라투스트라가 말했다."							,	"'DON'T RUN AWAY' ALSO SPRACH ZARATHUSTRA."}	// "TEO_TeoSpeak_008_00"
	  , {"HELLO WORLD!"														,	"HELLO WORLD!"							}	// "TEO_TeoSpeak_008_01"
	  , {"그건 슈뢰딩거의 고양이 같은거죠."									,	"IT'S SIMILAR TO SCHRODINGER'S CAT."	}	// "TEO_TeoSpeak_008_02"
	  , {"아, 그 책 읽었어요."												,	"OH, I READ THAT."						}	// "TEO_TeoSpeak_008_03"
	  , {"더 나은 미래를 만들려면 역사를 배워야 해요."						,	"WE HAVE TO LEARN HISTORY TO MAKE A BETTER FUTURE."	}	// "TEO_TeoSpeak_008_04"
	  } 
	, { {"건강해지려면 골고루 먹어야 해!"									,	"YOU MUST HAVE A BALANCED DIET TO BE HEALTHY!"	}	// "TEO_TeoSpeak_009_00"
	  , {"내일은 마라톤 풀 코스다!"										,	"I'LL CHALLENGE MARATHON FULL COURSE TOMORROW!"	}	// "TEO_TeoSpeak_009_01"
	  , {"건강한 육체에 건전한 정신!"										,	"A SOUND MIND IN A SOUND BODY!"			}	// "TEO_TeoSpeak_009_02"
	  , {"다음 올림픽은 언제 열리죠?"										,	"WHEN WILL THE NEXT OLYMPICS BE HELD?"	}	// "TEO_TeoSpeak_009_03"
	  , {"날씨가 참 좋죠?"													,	"WHAT A GOOD DAY! ISN'T IT?"			}	// "TEO_TeoSpeak_009_04"
	  } 
	, { {"옷은 항상 다려입어야 해요."										,	"YOU HAVE TO IRON YOUR CLOTHES."		}	// "TEO_TeoSpeak_010_00"
	  , {"인기인은 피곤해요."												,	"BEING POPULAR IS QUITE TIRED."			}	// "TEO_TeoSpeak_010_01"
	  , {"이번 주엔 매일 약속이 있어요."									,	"MY SCHEDULE IS FULL THIS WEEK."		}	// "TEO_TeoSpeak_010_02"
	  , {"품위. 항상 품위를 지켜야 해요."									,	"DIGNITY. ALWAYS DIGNITY."				}	// "TEO_TeoSpeak_010_03"
	  , {"친구들이 저더러 저스틴 #NAME#래요."								,	"MY FRIENDS CALL ME AS JUSTIN #NAME#."	}	// "TEO_TeoSpeak_010_04"
	  } 
	, { {"치킨... 헤헤..."													,	"FRIED CHICKEN... HE HE..."				}	// "TEO_TeoSpeak_011_00"
	  , {"잠이 약보다 낫대요..."											,	"THEY SAID SLEEP IS BETTER THAN MEDICINE..."	}	// "TEO_TeoSpeak_011_01"
	  , {"뭐... 괜찮아요."													,	"WELL... IT'S OK."						}	// "TEO_TeoSpeak_011_02"
	  , {"TV나 볼까..."													,	"I'D RATHER WATCH TV..."				}	// "TEO_TeoSpeak_011_03"
	  , {"그건 너무 어려워요."												,	"THAT'S TOO DIFFICULT TO ME."			}	// "TEO_TeoSpeak_011_04"
	  } 
	, { {"후후... 기대해도 좋아..."											,	"HU HU... YOU CAN LOOK FORWARD TO..."	}	// "TEO_TeoSpeak_012_00"
	  , {"좋아, 완벽해."													,	"OK, PERFECT."							}	// "TEO_TeoSpeak_012_01"
	  , {"두렵지 않나?"														,	"ARE YOU AFRAID?"						}	// "TEO_TeoSpeak_012_02"
	  , {"아직 늦지 않았어."												,	"IT'S NOT TOO LATE."					}	// "TEO_TeoSpeak_012_03"
	  , {"..."																,	"..."									}	// "TEO_TeoSpeak_012_04"
	  } 
	, { {"두렵지 않나?"														,	"ARE YOU AFRAID?"						}	// "TEO_TeoSpeak_013_00"
	  , {"네게 가장 소중한 것이 뭐야?"										,	"WHAT IS MOST IMPORTANT THING TO YOU?"	}	// "TEO_TeoSpeak_013_01"
	  , {"거래를 하지."														,	"LET'S MAKE A DEAL."					}	// "TEO_TeoSpeak_013_02"
	  , {"후후... 후후후..."												,	"HU HU... HU HU HU..."					}	// "TEO_TeoSpeak_013_03"
	  , {"마음에 들지 않아."												,	"I DON'T LIKE IT."						}	// "TEO_TeoSpeak_013_04"
	  } 
	, { {"어이."															,	"HEY, YOU THERE."						}	// "TEO_TeoSpeak_014_00"
	  , {"배가 고프다. #NAME#님이 배가 고프다."								,	"I'M HUNGRY. #NAME# IS HUNGRY NOW!"		}	// "TEO_TeoSpeak_014_01"
	  , {"뭘 봐?"															,	"HEY, WHAT ARE YOU LOOKING AT?"			}	// "TEO_TeoSpeak_014_02"
	  , {"쳇!"																,	"SHEESH!"								}	// "TEO_TeoSpeak_014_03"
	  , {"지금 뭐라고 했어?"												,	"HOW DARE YOU?"							}	// "TEO_TeoSpeak_014_04"
	  } 
	, { {"자. 오다 주웠어."													,	"HERE. IT'S JUST SOMETHING I FOUND."	}	// "TEO_TeoSpeak_015_00"
	  , {"나 바쁜 사람인거 알지?"											,	"YOU KNOW I'M VERY BUSY GUY. DON'T YOU?"}	// "TEO_TeoSpeak_015_01"
	  , {"날 위해 이 정도는 할 수 있지?"									,	"YOU CAN DO THIS FOR ME. DON'T YOU?"	}	// "TEO_TeoSpeak_015_02"
	  , {"돈이 필요해."														,	"I NEED MONEY."							}	// "TEO_TeoSpeak_015_03"
	  , {"이번 주말은 바쁜데."												,	"I HAVE NO TIME THIS WEEKEND."			}	// "TEO_TeoSpeak_015_04"
	  } 
	, { {"아카식 레코드에 접근합니다..."									,	"ACCESSING AKASHIC RECORDS..."			}	// "TEO_TeoSpeak_016_00"
	  , {"위대한 힘..."														,	"GREAT POWER..."						}	// "TEO_TeoSpeak_016_01"
	  , {"오직 지혜로운 자 만이 세상을 구할 수 있겠지요."					,	"ONLY THE WISE ONE CAN BRING PEACE TO THE WORLD.",}	// "TEO_TeoSpeak_016_02"
	  , {"주문은 거들 뿐입니다."											,	"SPELL IS JUST FOR HOLDING THE MAGIC."	}	// "TEO_TeoSpeak_016_03"
	  , {"불가능은 없지요."													,	"NOTHING IS IMPOSSIBLE."				}	// "TEO_TeoSpeak_016_04"
	  } 
	, { {"모르는 것이 있으면 물어보라구."									,	"ASK ME IF THERE'S ANYTHING YOU WANT TO KNOW."}	// "TEO_TeoSpeak_017_00"
	  , {"지금 시대에는 똑똑한 사람이 잘나간다구."							,	"SMART GUY IS ALPHA MALE IN THESE DAYS."	}	// "TEO_TeoSpeak_017_01"
	  , {"내 IQ가 궁금해?"													,	"DO YOU WANT TO KNOW MY IQ?"			}	// "TEO_TeoSpeak_017_02"
	  , {"도서관 가자!"														,	"LET'S GO TO THE LIBRARY!"				}	// "TEO_TeoSpeak_017_03"
	  , {"같이 숙제 할래?"													,	"DO YOU WANT TO DO HOMEWORK WITH ME?"	}	// "TEO_TeoSpeak_017_04"
	  } 
	, { {"하하하!"															,	"HA HA HA!"								}	// "TEO_TeoSpeak_018_00"
	  , {"힘이 약하다고? 그럼 마법을 써!"									,	"NOT STRONG ENOUGH? THEN USE MAGIC!"	}	// "TEO_TeoSpeak_018_01"
	  , {"마법이 약하다고? 그럼 힘을 써!"									,	"NOT GOOD ENOUGH AT MAGIC? THEN USE STRENGTH!"	}	// "TEO_TeoSpeak_018_02"
	  , {"슬슬 진로를 결정해야 할 것 같아."								,	"I THINK I NEED TO DECIDE MY CAREER PATH."	}	// "TEO_TeoSpeak_018_03"
	  , {"마이트 앤 매직!"													,	"MIGHT AND MAGIC!"						}	// "TEO_TeoSpeak_018_04"
	  } 
	, { {"말해두지만, 내 매력은 마법이 아니야."							,	"I TELL YOU, MY CHARISMA IS NOT BY MAGIC."	}	// "TEO_TeoSpeak_019_00"
	  , {"마술 보여줄까?"													,	"MAY I SHOW YOU A MAGIC?"				}	// "TEO_TeoSpeak_019_01"
	  , {"뱀파이어 아니라고."												,	"I'M NOT A VAMPIRE, I TOLD YOU."		}	// "TEO_TeoSpeak_019_02"
	  , {"뭐? 사역마가 되고 싶다구?"										,	"WHAT? YOU WANT TO BE MY FAMILIAR?"		}	// "TEO_TeoSpeak_019_03"
	  , {"환상적이야."														,	"IT'S FANTASTIC."						}	// "TEO_TeoSpeak_019_04"
	  }
	}	;

	//	클래스별 엔딩 엔터 종족(?) 제목
	public static string[,]				Ending_Title	=
	{ {	"히키코모리"		,	"HIKICOMORI"	}	//	"TEO_EndingTitle_000"
	, {	"유령"				,	"GHOST"			}	//	"TEO_EndingTitle_001"
	, {	"사기꾼"			,	"SWINDLER"		}	//	"TEO_EndingTitle_002"
	, {	"레프러콘"			,	"LEPRECHAUN"	}	//	"TEO_EndingTitle_003"
	, {	"요정"				,	"FAIRY"			}	//	"TEO_EndingTitle_004"
	, {	"마술사"			,	"MAGICIAN"		}	//	"TEO_EndingTitle_005"
	, {	"암흑 신도"			,	"PSEUDO CULTIST"}	//	"TEO_EndingTitle_006"
	, {	"점술가"			,	"FORTUNETELLER"	}	//	"TEO_EndingTitle_007"
	, {	"오컬티스트"		,	"OCCULTIST"		}	//	"TEO_EndingTitle_008"
	, {	"주술사"			,	"SORCERER"		}	//	"TEO_EndingTitle_009"
	, {	"서커스"			,	"CIRCUS"		}	//	"TEO_EndingTitle_010"
	, {	"불량배"			,	"BULLY"			}	//	"TEO_EndingTitle_011"
	, {	"엔지니어"			,	"ENGINEER"		}	//	"TEO_EndingTitle_012"
	, {	"학생회장"			,	"STUDENT PRESIDENT"	}	//	"TEO_EndingTitle_013"
	, {	"락커"				,	"ROCKER"		}	//	"TEO_EndingTitle_014"
	, {	"엘비스"			,	"ELVIS"			}	//	"TEO_EndingTitle_015"
	, {	"아이돌"			,	"IDOL"			}	//	"TEO_EndingTitle_016"
	, {	"프로레슬러"		,	"WRESTLER"		}	//	"TEO_EndingTitle_017"
	, {	"야구선수"			,	"BALLPLAYER"	}	//	"TEO_EndingTitle_018"
	, {	"쿼터백"			,	"QUARTERBACK"	}	//	"TEO_EndingTitle_019"
	, {	"인큐버스"			,	"INCUBUS"		}	//	"TEO_EndingTitle_020"
	, {	"도깨비"			,	"DOKKAEBI"		}	//	"TEO_EndingTitle_021"
	, {	"트롤"				,	"TROLL"			}	//	"TEO_EndingTitle_022"
	, {	"데몬"				,	"DEMON"			}	//	"TEO_EndingTitle_023"
	, {	"암살자"			,	"ASSASSIN"		}	//	"TEO_EndingTitle_024"
	, {	"외계인"			,	"ALIEN"			}	//	"TEO_EndingTitle_025"
	, {	"매드 사이언티스트"	,	"MAD SCIENTIST"	}	//	"TEO_EndingTitle_026"
	, {	"탐정"				,	"DETECTIVE"		}	//	"TEO_EndingTitle_027"
	, {	"메카닉"			,	"MECHANIC"		}	//	"TEO_EndingTitle_028"
	, {	"뱀파이어"			,	"VAMPIRE"		}	//	"TEO_EndingTitle_029"
	, {	"암흑가 보스"		,	"GODFATHER"		}	//	"TEO_EndingTitle_030"
	, {	"정복자"			,	"CONQUERER"		}	//	"TEO_EndingTitle_031"
	, {	"드래곤"			,	"DRAGON"		}	//	"TEO_EndingTitle_032"
	, {	"용사"				,	"HERO"			}	//	"TEO_EndingTitle_033"
	, {	"개구리"			,	"FROG"			}	//	"TEO_EndingTitle_034"
	, {	"마왕"				,	"ARCH DEVIL"	}	//	"TEO_EndingTitle_035"
	}	;

	//	클래스별 엔딩 텍스트
	public static string[,]				Ending_Text			=
	{ {"이렇다 할 재능도 자신감도 없는 #NAME#은(는)"
		+ "\n결국 방구석에서 나오지 않는 외톨이가 되어버렸다.\n\n마왕이 되려던 꿈은 어디로 간 것일까..."
		//	"TEO_EndingText_000"
	  ,	"#NAME#, WHO HAS NO TALENT OR CONFIDENCE AT ALL,"
		+ "\nBECAME A LONER WHO DID NOT COME OUT OF THE CORNER.\n\nWHERE DID THE DREAM OF BECOMING AN ARCH DEVIL GO?"															
		//	"TEO_EndingText_010"
	  }
	, {"특별히 뛰어난 면은 없지만 묘하게 마법에 소질이 있던 #NAME#은(는)"
		+ "\n어찌된 일인지 조금씩 형체를 잃어버리더니"
		+ "\n결국 유령이 되어버렸다."
		+ "\n\n유령이 된 후에도 변함 없는 점은,"
		+ "\n여전히 장난을 좋아하는 것 같다..."
		+ "\n부우!"																										//	"TEO_EndingText_001"
	  ,	"#NAME#, WHO HAS NO PARTICULARLY GOOD SKILL"
		+ "\nEXCEPT LITTLE TALENT FOR MAGIC,"
		+ "\nWAS LOST HIS SHAPE LITTLE BY LITTLE"
		+ "\nAND FINALLY BECAME A GHOST."
		+ "\n\nWHAT REMAINS UNCHANGED AFTER BECOMING A GHOST IS"
		+ "\nTHAT HE STILL LOVES TO PLAYING TRICKS."
	  }
	, {"머리가 좋지만 성품이 좋지 못한 #NAME#은(는)"
		+ "\n사기 도박꾼이 되어 위험한 도박을 하고 다녔다."
		+ "\n\n때로는 속임수를 쓰다가 들통날 뻔 하기도 했지만,"
		+ "\n아직까지는 요행히 무사한 듯 하다."
		+ "\n\n하지만 언제까지 이런 삶을 계속할 수 있을까?"															//	"TEO_EndingText_002"
	  ,	"#NAME# GOT A GOOD HEAD BUT BAD CHARACTER."
		+ "\nHE BECAME A FRAUDULENT GAMBLER,"
		+ "\nAND HAS BEEN IN DANGEROUS GAMBLING."
		+ "\n\nHE WAS ALMOST CAUGHT HIS CHEATING"
		+ "\nBUT STILL SAFE SO FAR."
		+ "\n\nBUT HOW LONG CAN HE CONTINUE THIS LIFE?"
	  }
	, {"선하고 순수한 마법을 지닌 #NAME#은(는)"
		+ "\n어느날 갑자기 황금색 빛에 둘러싸여 녹색 옷의 레프러콘이 되었다."
		+ "\n그 후로 #NAME#은(는) 어디서 났는지 모를 황금들을 가져와 모으기 시작했다."							//	"TEO_EndingText_003"
	  ,	"#NAME#, WITH GOOD AND PURE MAGIC,"
		+ "\nSUDDENLY SURROUNDED BY GOLDEN LIGHT"
		+ "\nAND BECAME A LEPRECHAUN."
		+ "\n\nSINCE THEN, #NAME# HAS BEGUN COLLECTING GOLD."
	  }
	, {"작지만 신비한 매력을 지닌 #NAME#은(는)"
		+ "\n어느날 등 뒤에서 날개가 돋아나 귀여운 요정이 되었다."
		+ "\n\n왠지 여자아이가 된 것 같지만, 신경쓰지 말자."															//	"TEO_EndingText_004"
	  ,	"#NAME#, WHO IS SMALL BUT MYSTERIOUSLY CHARMING,"
		+ "\nONE DAY A WING SPROUTED FROM BEHIND"
		+ "\nAND BECAME A CUTE FAIRY."
		+ "\n\nNEVER MIND HE SEEMS LIKE A GIRL."
	  }
	, {"마법에 뛰어난 재능을 갖춘 #NAME#은(는)"
		+ "\n마술사로 활동하며 세계 각지에서 공연을 했다."
		+ "\n\n세상 사람들은 #NAME#을(를) 그저"
		+ "\n재주 좋은 엔터테이너로 생각했지만,"
		+ "\n사실 #NAME#은(는) 마법으로 힘든 사람들을 돕고 있었다."
		+ "\n\n오늘도 #NAME#은(는) 사람들을 돕기 위해"
		+ "\n또 다른 지역으로 공연을 떠난다."																			//	"TEO_EndingText_005"
	  ,	"#NAME#, A GIFTED MAGICIAN,"
		+ "\nPERFORMED ALL OVER THE WORLD."
		+ "\n\nPEOPLE THOUGHT #NAME# WAS"
		+ "\nJUST A TALENTED ENTERTAINER,"
		+ "\nIN FACT, #NAME# WAS HELPING PEOPLE WITH HIS MAGIC."
		+ "\n\n#NAME# IS LEAVING TO ANOTHER PLACE"
		+ "\nTO HELP PEOPLE AGAIN."
	  }
	, {"마법에 약간 관심은 있지만"
		+ "\n이렇다 할 재주가 없는 #NAME#은(는)"
		+ "\n어느 위험한 종교에 심취해버렸다."
		+ "\n\n종종 길거리에서 지나가는 사람에게"
		+ "\n도를 아는지 묻고 다닌다고 한다."																			//	"TEO_EndingText_006"
	  ,	"#NAME# HAD A LITTLE INTEREST IN MAGIC,"
		+ "\nBUT HE DOESN'T HAVE GOOD TALENT FOR IT."
		+ "\n\nHE ATTRACTED TO SOME DANGEROUS RELIGION,"
		+ "\nAND OFTEN TELLS POEPLE PASSING BY ON THE STREET"
		+ "\nABOUT THEIR SPIRIT NEEDS TO BE BLESSED BY HIM."
	  }
	, {"열심히 마법을 연습한 #NAME#은(는)"
		+ "\n언제부턴가 미래를 예측할 수 있게 되어"
		+ "\n점술가로 활동하게 되었다."
		+ "\n\n#NAME#의 점은 신기할 정도로 잘 맞아,"
		+ "\n세계 각지의 유명인이 큰 돈을 내며"
		+ "\n상담을 요청할 정도가 되었다."																				//	"TEO_EndingText_007"
	  ,	"#NAME# WHO PRACTICED MAGIC HARDLY,"
		+ "\nFINALLY BECAME ABLE TO PREDICT THE FUTURE"
		+ "\nAND BEING A FORTUNETELLER."
		+ "\n\nHIS PREDICTS WERE CAME TRUE AMAZINGLY"
		+ "\nSO CELEBRITIES IN WORLD CAME FOR ASK WITH BIG MONEY."
	  }
	, {"#NAME#은(는) 마법과 지식을 추구했지만"
		+ "\n부족함을 느끼고, 어둠의 길로 들어서고 말았다."
		+ "\n\n이후로 #NAME#은(는) 사람을 만나지 않고"
		+ "\n혼자 숨어서 지냈다고 한다."
		+ "\n\n어쩌면 형제 알들을 잡아간 누군가를"
		+ "\n어둠 속에서 저주하고 있는지도 모른다..."																	//	"TEO_EndingText_008"
	  ,	"#NAME# PURSUED MAGIC AND KNOWLEDGE,"
		+ "\nBUT FELT INSUFFICIENT AND ENTERED THE DARKNESS."
		+ "\n\nSINCE THEN, #NAME# HAS SAID THAT MEET NOBODY."
		+ "\n\nMAYBE HE IS CURSING SOMEONE WHO GRABBED"
		+ "\nHIS BROTHER'S EGGS..."
	  }
	, {"마법에 어느 정도 소질을 보이던 #NAME#은(는)"
		+ "\n어둠의 주술에 매력을 느끼고 결국 주술사가 되었다."
		+ "\n\n한때는 그동안 익힌 주술로 마왕을 제거하려고도 했지만,"
		+ "\n마왕의 머리카락을 얻지 못해 결국 포기했다고 한다."														//	"TEO_EndingText_009"
	  ,	"#NAME#, WHO SHOWED A CERTAIN DEGREE OF MAGIC,"
		+ "\nWAS ATTRACTED TO THE DARK SORCERY"
		+ "\nAND BECAME A SORCERER."
		+ "\n\nHE ONCE TRIED TO BEAT ARCH DEVIL"
		+ "\nWITH HIS DARK SORCERY, BUT HE GAVE UP"
		+ "\nBECAUSE HE COULDN'T GET ARCH DEVIL'S HAIR."
	  }
	, {"이렇다 할 재주 없이 성장한 #NAME#은(는)"
		+ "\n그나마 마법에 약간 재주를 보여,"
		+ "\n어느 서커스단에서 일하게 되었다."
		+ "\n\n아직 묘기는 배우지 못하고"
		+ "\n광대 연기만 하고 있다고 한다."																			//	"TEO_EndingText_010"
	  ,	"#NAME# GREW UP BUT HAD NO GOOD TALENT."
		+ "\n\nTHE ONLY TALENT HE GOT WAS"
		+ "\nA BIT OF SKILL IN MAGIC,"
		+ "\nSO HE FINALLY COULD WORK AT CIRCUS."
		+ "\n\nHE DIDN'T LEARN PROFESSIONAL TRICKS YET"
		+ "\nAND PERFORM CLOWNS NOW."
	  }
	, {"재주라고는 변변치 못한 힘 뿐인데다"
		+ "\n행실도 좋지 못한 #NAME#은(는)"
		+ "\n결국 길거리의 불량배가 되어버렸다."
		+ "\n\n지금은 약한 사람들을 괴롭히고 있지만,"
		+ "\n언제까지 남들을 괴롭히며 살 수 있을까?"																	//	"TEO_EndingText_011"
	  ,	"ALL #NAME# HAVE WAS"
		+ "\nJUST A LITTLE STRENGTH AND BAD BEHAVIOR."
		+ "\nHE BECAME A BULLY ON THE STREET AFTER ALL."
		+ "\n\nHE'S NOW BULLYING WEAK PEOPLE,"
		+ "\nBUT HOW LONG HE CAN BE?"
	  }
	, {"어린 나이에도 명석한 두뇌로"
		+ "\n첨단 기술들을 섭렵한 #NAME#은(는)"
		+ "\n엔지니어가 되어 최신기술 연구 개발에"
		+ "\n몰두하게 되었다."
		+ "\n\n최근에는 가난한 사람들도 쓸 수 있는"
		+ "\n저렴한 의료 기기를 개발하는 것을"
		+ "\n목표로 하고 있다."																						//	"TEO_EndingText_012"
	  ,	"WITH A BRILLIANT BRAIN AT A YOUNG AGE,"
		+ "\n#NAME# BECAME AN ENGINEER AND INVOLVED"
		+ "\nIN THE LATEST TECHNOLOGY DEVELOPMENT."
		+ "\n\nIN RECENT YEARS,"
		+ "\nHIS GOAL IS TO DEVELOP AFFORDABLE MEDICAL DEVICES"
		+ "\nFOR POOR PEOPLE."
	  }
	, {"#NAME#은(는) 대학에 진학했다."
		+ "\n\n대학에서 학생회장으로 활동하면서"
		+ "\n정치적 수완을 익힌 #NAME#은(는)"
		+ "\n장차 정계에 진출하는 것을 목표로 하고 있다."																//	"TEO_EndingText_013"
	  ,	"#NAME# WENT TO UNIVERSITY"
		+ "\nAND BECAME A STUDENT CHAIRPERSON THERE."
		+ "\n\nAS A CHAIRPERSON, HE LEARNED POLITICAL SKILLS"
		+ "\nAND AIMING TO ENTER POLITICS IN THE FUTURE."
	  }
	, {"뛰어난 매력으로 인기를 누리던 #NAME#은(는)"
		+ "\n자신에게 귀기울여주는 사람들에게"
		+ "\n노래로써 자신의 생각을 전했다."
		+ "\n\n어느새 거대한 팬클럽이 형성되어,"
		+ "\n#NAME#은(는) 마왕 못지 않은 영향력을 지닌"
		+ "\n세계적인 락스타가 되었다."																				//	"TEO_EndingText_014"
	  ,	"#NAME#, WHO WAS VERY ATTRACTIVE AND POPULAR,"
		+ "\nSTARTED TO SPREAD HIS THOUGHTS WITH MUSIC."
		+ "\n\nSOON, A HUGE FAN CLUB WAS FORMED,"
		+ "\n#NAME# BECAME A WORLDWIDE ROCK STAR"
		+ "\nAS INFLUENTIAL AS ARCHI DEVIL."
	  }
	, {"남다른 매력을 지니고 성장한 #NAME#은(는)"
		+ "\n가수로 데뷔해 매력을 어필하려던 중,"
		+ "\n선대 엘비스로부터 선택받아 19대 엘비스가 되었다."
		+ "\n\n엘비스에 얽힌 수많은 미스터리들은 이제 #NAME#에게로 전해졌지만,"
		+ "\n#NAME# 역시 다음 엘비스에게 전해줄 뿐, 비밀은 쭉 지켜질 것이다."											//	"TEO_EndingText_015"
	  ,	"#NAME#, WHO GREW UP WITH AN UNUSUALLY CHARMING,"
		+ "\nBECAME 19TH ELVIS IN ELECTION FROM 18TH ELVIS."
		+ "\n\nNOW, #NAME# KNOWS ALL OF MYSTERIES ABOUT ELVIS"
		+ "\nBUT THOSE SECRETS WILL ONLY BE PASSED"
		+ "\nTO THE NEXT ELVIS."
	  }
	, {"#NAME#은(는) 넘치는 매력과 체력을 바탕으로"
		+ "\n아이돌 데뷔를 성공적으로 마쳤다."
		+ "\n\n지금은 뮤직비디오 조회수 10억뷰를 돌파하고"
		+ "\n방탄청년단과 합동 공연을 준비하고 있다."																	//	"TEO_EndingText_016"
	  ,	"#NAME# SUCCESSFULLY MADE HIS IDOL DEBUT"
		+ "\nBASED ON HIS CHARISMA AND STAMINA."
		+ "\n\nHIS VIDEO BREAKS THROUGH A BILLION VIEWS,"
		+ "\nNOW HE'S PREPARING FOR A JOINT CONCERT"
		+ "\nWITH BANGTAN CHUNGNYEONDAN."
	  }
	, {"누구보다 강인하게 신체를 단련한 #NAME#은(는)"
		+ "\n'앵그리 치킨'이라는 링네임으로 프로레슬러가 되었다."
		+ "\n\n'앵그리 치킨'은 승리에 승리를 거듭하며 인기를 얻고,"
		+ "\n현 챔피언인 '킹 피그'에 도전을 준비 중이다."															//	"TEO_EndingText_017"
	  ,	"#NAME#, WHO STRENGTHENED HIS BODY"
		+ "\nMORE THAN ANYONE ELSE,"
		+ "\nBECAME A PRO-WRESTTLER"
		+ "\nWITH A RING NAME OF 'ANGRY CHICKEN'."
		+ "\n\n'ANGRY CHICKEN' WON CONSECUTIVE VICTORIES,"
		+ "\nAND NOW PREPARING TO CHALLENGE"
		+ "\nTHE CHAMPION : 'KING PIG'."
	  }
	, {"체력과 지력을 겸비한 #NAME#은(는)"
		+ "\n야구 선수가 되어 메이저 리그에서 활약했다."
		+ "\n\n데뷔 첫 해 5할에 가까운 타율을 기록한 뒤,"
		+ "\n이번에는 홈런왕에 도전 중이다."
		+ "\n\n최근에는 칼 세일즈맨을 주의한다고 한다."																//	"TEO_EndingText_018"
	  ,	"#NAME# HAD GREAT STRENGTH AND INTELLIGENCE,"
		+ "\nBECAME A BALLPLAYER AND PLAYED IN MAJOR LEAGUES."
		+ "\n\nHE RECORDED NEARLY 0.500 BATTING AVERAGE,"
		+ "\nAND NOW CHALLENGING NEW RECORD IN HOME RUNS."
		+ "\n\nBEWARE OF KNIFE SALESMAN, #NAME#."
	  }
	, {"어릴때부터 인기 선수였던 #NAME#은(는)"
		+ "\n미식축구 팀에 쿼터백으로 입단했다."
		+ "\n\n곧바로 신인상과 M.V.P.상을 수상하고,"
		+ "\n이제는 팀의 No.1 스타플레이어로 활약 중이다."															//	"TEO_EndingText_019"
	  ,	"#NAME#, A MOST POPULAR PLAYER FROM HIS CHILDHOOD,"
		+ "\nJOINT A FOOTBALL TEAM AS QUARTERBACK."
		+ "\n\nHE WON ROOKIE AND MVP AWARD,"
		+ "\nAND HE'S NOW NO.1 STAR PLAYER ON THE TEAM."
	  }
	, {"누구라도 반할 수 밖에 없는"
		+ "\n뛰어난 매력을 가진 #NAME#은(는)"
		+ "\n인큐버스가 되어 사람들의 꿈 속을 드나들었다."
		+ "\n\n하지만 정작 자신의 꿈은 잊은 것일까?"																	//	"TEO_EndingText_020"
	  ,	"WHO CAN RESIST ATTRACTIVE #NAME#?"
		+ "\n#NAME# BECAME AN INCUBUS"
		+ "\nAND GO INTO PEOPLE'S DREAM."
		+ "\n\nBUT HAVE YOU FORGOT YOUR DREAM, #NAME#?"
	  }
	, {"힘도 세고 신비한 마법도 지닌 #NAME#은(는)"
		+ "\n도깨비가 되었다."
		+ "\n그 후로 #NAME#은(는) 마주치는 사람들에게"
		+ "\n씨름으로 도전하며 즐겁게 살았다."
		+ "\n\n아직까지는 씨름으로 지지 않았다고 한다."																//	"TEO_EndingText_021"
	  ,	"#NAME# BECAME A DOKKAEBI"
		+ "\nWITH HIS STRENGTH AND MYSTERIOUS MAGIC."
		+ "\n\nPEOPLE ARE SAYING THAT HE'S LIVING HAPPILY"
		+ "\nWITH CHALLENING WRESTLING TO PEOPLE."
		+ "\n\nBY THE WAY, HE SEEMS NOT BEEN WRESTLED YET."
	  }
	, {"늘 말썽만 부리고 다니던 #NAME#은(는)"
		+ "\n말썽의 대명사, 트롤이 되어"
		+ "\n더욱 더 말썽만 부리고 다니게 되었다."
		+ "\n\n사실은 모자에 지배당하고 있는 것이라는 소문도 있다."												//	"TEO_EndingText_022"
	  ,	"#NAME#, WHO WAS ALWAYS PLAYING TRICKS,"
		+ "\nBECAME A TROLL, A SYNONYM FOR TROUBLES,"
		+ "\nAND BECAME MORE AND MORE TROUBLED."
		+ "\n\nTHERE ARE RUMORS THAT"
		+ "\n#NAME# IS JUST BEING CONTROLLED BY THE HAT."
	  }
	, {"누구도 막을 수 없는 강한 힘과 마법을 갖춘 #NAME#은(는)"
		+ "\n점점 커져가던 악마성마저 폭주하여,"
		+ "\n무시무시한 데몬이 되어버렸다."
		+ "\n\n#NAME#은(는) 그 후로 자취를 감추었지만,"
		+ "\n지옥과 이 세계를 넘나들며 살아가고 있다고 한다."														//	"TEO_EndingText_023"
	  ,	"#NAME#, WHO HAS MIGHT AND MAGIC THAT NOBODY CAN STOP,"
		+ "\nHAS BEEN EATEN INTO EVILNESS AND BECAME"
		+ "\nA GHASTFUL DEMON."
		+ "\n\n#NAME# HAS HIDDEN ITS TRACES SINCE THEN,"
		+ "\nAND BEEN CROSSING HELL AND OUR WORLD."
	  }
	, {"#NAME#은(는) 뛰어난 체력과 지혜를 고루 갖추었지만,"
		+ "\n안타깝게도 어둠의 길로 빠져들어 암살자가 되어버렸다."
		+ "\n\n#NAME#은(는) 원래 흰색 후드를 입고 싶어했지만,"
		+ "\n어느 전설의 암살자와 똑같아질 것 같아서 그만두었다고 한다."										//	"TEO_EndingText_024"
	  ,	"#NAME# HAS GREAT STRENGTH AND WISDOM,"
		+ "\nBUT UNFORTUNATELY HE HAS FALLEN INTO THE DARKNESS"
		+ "\nAND BECOME AN ASSASSIN."
		+ "\n\nBY THE WAY, #NAME# WANTED TO WEAR A WHITE HOOD,"
		+ "\nBUT HE DIDN'T 'CAUSE IT WOULD BE SAME"
		+ "\nAS THE LEGENDARY ASSASSIN."
	  }
	, {"지구인으로 살기에는 지능이 너무 높았던 것일까?"
		+ "\n#NAME#은(는) 어느샌가 외계인이 되어,"
		+ "\nUFO를 타고 날아가버렸다."
		+ "\n\n#NAME#이(가) 떠나버린 곳에는"
		+ "\n현대의 기술력으로는 해석할 수 없는"
		+ "\n외계의 단말기가 놓여있었다고 한다."
		+ "\n\n#NAME#의 마지막 선물이었던 걸까..."																		//	"TEO_EndingText_025"
	  ,	"WAS HE'S TOO SMART TO LIVE AS AN EARTHLING?"
		+ "\n#NAME# BECAME AN ALIEN SOMEWHERE, FLYING ON A UFO."
		+ "\n\nWHERE #NAME# HAS LEFT,"
		+ "\nTHERE WAS AN EXTRETERRESTRIAL DEVICE"
		+ "\nTHAT CAN NOT BE ANALYZED BY MODERN TECHNOLOGY."
		+ "\n\nWAS IT THE LAST GIFT OF #NAME#...?"
	  }
	, {"뛰어난 지능으로 연구에 몰두하던 #NAME#은(는)"
		+ "\n어딘가 위험한 발명품들을 만들어내기 시작했다."
		+ "\n\n결국, #NAME#은(는) 어느 비밀 결사에 소속되어"
		+ "\n무기를 연구하며 지구 정복의 꿈을 꾸게 되었다."
		+ "\n\n지구 정복 대신 마왕을 물리쳐도 되지 않을까..."														//	"TEO_EndingText_026"
	  ,	"#NAME#, WHO HAS BEEN DEVOTED TO"
		+ "\nRESEARCH WITH SUPERB INTELLIGENCE,"
		+ "\nHAS BEGUN TO PRODUCE DANGEROUS INVENTIONS."
		+ "\n\nEVENTUALLY, #NAME# BEGUN TO DREAM OF CONQUER THE EARTH"
		+ "\nBY RESEARCHING WEAPONS BELONGING TO A SECRET GROUP."
		+ "\n\nISN'T IT BETTER TO DEFEAT ARCH DEVIL"
		+ "\nINSTEAD OF CONQUERING THE EARTH?"
	  }
	, {"학문에 매진하던 #NAME#은(는)"
		+ "\n어느날 추리 소설을 읽고 크게 감명받아, 탐정이 되기로 결심했다."
		+ "\n\n어디선가 본 것 같은 복장을 하고 항상 진지한 표정을 짓고 있지만,"
		+ "\n실제로는 소설에 나올 것 같은 괴도가 나타나지 않아 고민이라고 한다."									//	"TEO_EndingText_027"
	  ,	"ONE DAY,"
		+ "\n#NAME#, WHO WAS STRIVING TO CONCENTRATE ON STUDIES,"
		+ "\nWAS GREATLY IMPRESSED BY THE DETECTIVE STORY"
		+ "\nAND DECIDED TO BECOME A DETECTIVE."
		+ "\n\nHE DRESSED LIKE SOMEONE SEEN SOMEWHERE"
		+ "\nAND ALWAYS MAKING A SERIOUS FACE,"
		+ "\nBUT HE IS DISTRESSED BY THERE'S NO MYSTERIOUS THIEF,"
		+ "\nUNLIKELY THE NOVEL."
	  }
	, {"뛰어난 지능으로 남다른 면모를 보이던 #NAME#은(는)"
		+ "\n어릴적부터 꿈꾸었던 거대 로봇을 만드는 데 성공했다."
		+ "\n\n아직은 걷거나 뛰고 나는 정도밖에 할 수 없지만,"
		+ "\n때때로 위험한 현장에 출동해 인명을 구조하며 활약하고 있다."												//	"TEO_EndingText_028"
	  ,	"#NAME#, WHO WAS EXCEPTIONAL IN INTELLIGENCE,"
		+ "\nSUCCEEDED IN CREATING A GIANT ROBOT"
		+ "\nTHAT HE HAD DREAMED OF SINCE HE WAS A CHILD."
		+ "\n\nTHE ROBOT CAN ONLY WALK, RUN OR FLYING,"
		+ "\nBUT IT SOMETIMES GO TO A DANGEROUS SCENE"
		+ "\nAND RESCUE PEOPLE."
	  }
	, {"지능과 마법을 열심히 연마하던 #NAME#은(는)"
		+ "\n금기의 비술을 터득하고, 불로장생하는 뱀파이어가 되었다."
		+ "\n\n한편으로는, 헐리우드에서 영화 '석양'에 출연을 제의했지만"
		+ "\n시나리오가 오글거려서 거절했다고 한다."																	//	"TEO_EndingText_029"
	  ,	"#NAME#, WHO HAD BEEN WORKED HARD WITH"
		+ "\nINTELLIGENCE AND MAGIC, LEARNED THE TABOO OF THE TABOO"
		+ "\nAND BECAME A EVER-YOUTH VAMPIRE."
		+ "\n\nON THE OTHER HAND, HOLLYWOOD OFFERED HIM TO"
		+ "\nSTAR IN THE MOVIE 'SUNSET',"
		+ "\nBUT HE REFUSED BECAUSE OF THE CRINGY SCENARIO."
	  }
	, {"#NAME#은(는) 길을 잘못 들어 뒷세계의 사람이 되었지만,"
		+ "\n어느 면에서나 뛰어난 재능으로 보스의 자리까지 올랐다."
		+ "\n\n#NAME#을(를) 대할 때에는 반드시 친구로서, 존경심을 가지고 대하자."									//	"TEO_EndingText_030"
	  ,	"#NAME# GOT HIMSELF ON THE WRONG COURSE"
		+ "\nAND BECAME A MAN IN THE BACKSTREET,"
		+ "\nBUT HE FINALLY GOT TO THE BOSS'S PLACE WITH HIS TALENT."
		+ "\n\nWHEN YOU TREATING #NAME#, BE SURE TO TREAT HIM AS A FRIEND"
		+ "\nAND WITH RESPECT."
	  }
	, {"여러 방면에서 뛰어나고 사람들을 이끄는"
		+ "\n힘을 지닌 #NAME#은(는), 사람들을 이끌고"
		+ "\n넓은 세상을 지배하는 위대한 정복자가 되었다."
		+ "\n\n유니콘을 타고 전장을 누비는 #NAME#의 모습은"
		+ "\n유명한 미술 작품으로 남아 있지만,"
		+ "\n어쩐지 역사책에는 #NAME#의 이야기가"
		+ "\n실려있지 않다."																							//	"TEO_EndingText_031"
	  ,	"#NAME# WAS STRONG IN MANY WAYS"
		+ "\nAND ALSO HAD POWER TO LEAD PEOPLE."
		+ "\n\nONE DAY, HE LEAD PEOPLE"
		+ "\nAND FINALLY BECAME A GREAT CONQUERER."
		+ "\n\nTHE ART OF #NAME# ON HIS UNICORN REMAINS RENOWNED,"
		+ "\nBUT NOBODY CAN FIND HIS STORY FROM HISTORY BOOKS."
	  }
	, {"지능, 마법, 체력, 매력..."
		+ "\n모든 면에서 초월적인 수준에 도달한 #NAME#은(는)"
		+ "\n마침내 전설적인 존재인 드래곤이 되었다."
		+ "\n\n인간들은 #NAME#을(를) 두려워했지만"
		+ "\n#NAME#은(는) 단지 조용히 살고 싶을 뿐,"
		+ "\n오랫동안 평화로운 삶을 살았다."																			//	"TEO_EndingText_032"
	  ,	"INTELLIGENCE, MAGIC, STRENGTH, CHARM..."
		+ "\n#NAME#, WHO REACHED A TRANSCENDENTAL LEVEL IN ALL TALENTS,"
		+ "\nEVENTUALLY BECAME A LEGENDARY DRAGON."
		+ "\n\nHUMANS WERE AFRAID OF #NAME#,"
		+ "\nBUT HE JUST WANTED TO LIVE PEACEFULLY"
		+ "\nAND LIVED A PEACEFUL LIFE FOR A LONG TIME."
	  }
	, {"마왕이 되어 형제들의 복수를 하려던 #NAME#은(는)"
		+ "\n어쩌다보니 마왕을 물리칠 용사가 되었다."
		+ "\n마왕을 물리치고 새 마왕이 되기 위해서일까?"
		+ "\n\n떠도는 소문에는,"
		+ "\n용사만이 손에 쥘 수 있는 빛의 검이"
		+ "\n마음에 들었을 뿐이라는 이야기가 있다."
	  ,	"#NAME# DESIRED TO BE AN ARCH DEVIL"
		+ "\nFOR REVENGE HIS BROTHERS,"
		+ "\nBUT HE HAPPENED TO BE A HERO,"
		+ "\nWHO IS STANDING AGAINST ARCH DEVIL."
		+ "\nIS HE WILLING TO DEFEAT ARCH DEVIL"
		+ "\nAND TAKE HIS PLACE?"
		+ "\n\nTHERE IS A STORY THAT #NAME# JUST WANTED TO"
		+ "\nTAKE THE SWORD OF LIGHT,"
		+ "\nWHICH CAN BE HELD BY TRUE HERO."
	  }
	, {"#NAME#은(는) 개구리가 되어버렸다!!!"
		+ "\n기초 지식 공부를 게을리한 채"
		+ "\n어설픈 마법만 수련한 대가일까?"
		+ "\n\n이제는 지나가던 공주의 진실된 키스를 기다려야 하는가보다."											//	"TEO_EndingText_033"
	  ,	"#NAME# HAS BECOME A FROG!!!"
		+ "\nIS IT THE COST OF TRAINING MAGIC ONLY"
		+ "\nWHILE NEGLECTING BASIC KNOWLEDGE?"
		+ "\n\nMAYBE NOW #NAME# HAVE TO WAIT FOR THE TRUE KISS"
		+ "\nOF THE PASSING PRINCESS."
	  }
	, {"혹독한 훈련을 모두 견뎌낸 #NAME#은(는)"
		+ "\n결국 강력한 힘을 지닌 무서운 마왕이 되었다."
		+ "\n\n마왕이 된 #NAME#은(는) 복수를 하기 위해"
		+ "\n곧바로 형제들을 잡아간 사람을 찾았지만,"
		+ "\n형제들과 행복하게 살고 있는 모습을 보고는"
		+ "\n복수를 그만두고 한가한 날들을 보내고 있다."																//	"TEO_EndingText_034"
	  ,	"#NAME#, WHO ENDURED ALL OF THE HARSH TRAINING,"
		+ "\nEVENTUALLY BECAME A TERRIFYING ARCH DEVIL."
		+ "\n\n#NAME# THE ARCH DEVIL FOUND THE MAN"
		+ "\nWHO TOOK HIS BROTHERS FOR REVENGE,"
		+ "\nBUT AFTER #NAME# SAW HIM HAPPILY LIVING"
		+ "\nWITH #NAME#'S BROTHERS, #NAME# STOPPED REVENGE."
		+ "\n\nNOW #NAME# IS SPENDING LEISURELY DAYS."
	  }
	}	;
	
	//	구매해야할 싯점에서 보이기 시작하는 "상점 페이지" 내의 젬 및 골드 리스트 각각의 제목과 가격
	public static string[,]				Shop_GoldTitle =
	{	{	"30,000 GOLD"	,	"30,000 GOLD"	}	//	"TEO_Shop_GoldTitle_00"
	,	{	"150,000 GOLD"	,	"150,000 GOLD"	}	//	"TEO_Shop_GoldTitle_01"
	,	{	"300,000 GOLD"	,	"300,000 GOLD"	}	//	"TEO_Shop_GoldTitle_02"
	}	;

	/// <summary>
	/// Rows match Shop_GoldTitle by index, so row 1 pairs "150,000 GOLD" with "45". Both columns
	/// hold the same bare digits, so the language index changes nothing here. The values are
	/// strings, so int.Parse("45") is needed before any comparison or subtraction.
	/// </summary>
	public static string[,]				Shop_GoldPrice =
	{	{	"10"	,	"10"	}	//	"TEO_Shop_GoldPrice_00"
	,	{	"45"	,	"45"	}	//	"TEO_Shop_GoldPrice_01"
	,	{	"80"	,	"80"	}	//	"TEO_Shop_GoldPrice_02"
	}	;

	/// <summary>
	/// Three rows that match Shop_GemPrice by index, so row 2 pairs "100 GEM" with the third price.
	/// Both columns are identical, so the same title shows in either language.
	/// </summary>
	public static string[,]				Shop_GemTitle =
	{	{	"10 GEM"	,	"10 GEM"	}	//	"TEO_Shop_GemTitle_00"
	,	{	"40 GEM"	,	"40 GEM"	}	//	"TEO_Shop_GemTitle_01"
	,	{	"100 GEM"	,	"100 GEM"	}	//	"TEO_Shop_GemTitle_02"
	}	;

	/// <summary>
	/// Unlike the gold table, the two columns differ in both symbol and number format. The Korean
	/// column has a backslash (see MoneySymbol) and a thousands separator, and the English column
	/// has a dollar sign and a decimal point. For example, row 2 is "\\9,990" (a single backslash,
	/// then 9,990) and "$9.99". These are display strings only: int.Parse with default settings
	/// rejects both because of the symbol and the separator.
	/// </summary>
	public static string[,]				Shop_GemPrice =
	{	{	"\\1,990"	,	"$1.99"	}	//	"TEO_Shop_GemPrice_00"
	,	{	"\\4,990"	,	"$4.99"	}	//	"TEO_Shop_GemPrice_01"
	,	{	"\\9,990"	,	"$9.99"	}	//	"TEO_Shop_GemPrice_02"
	}	;

	//	상점 페이지 내의 안내 팝업용 텍스트 (젬/골드 각각 부족할 때에만 사용)
	public static string[]				NotEnoughGem =
	{	"젬이 부족합니다."								//	"TEO_Shop_NotEnough_00"
	,	"SORRY, NOT ENOUGH GEM."							//	"TEO_Shop_NotEnough_01"
	}	;
	
	/// <summary>
	/// Has the same two-entry form as the gem message above it, and neither carries a token. The
	/// English entries of both start with "SORRY," so the pair reads alike apart from the currency
	/// named.
	/// </summary>
	public static string[]				NotEnoughGold =
	{	"골드가 부족합니다."							//	"TEO_Shop_NotEnough_02"
	,	"SORRY, NOT ENOUGH GOLD."						//	"TEO_Shop_NotEnough_03"
	}	;

	//	아이템 (텍스트) 수록
	// 0  - 이름
	// 1  - 성능
	// 2  - 설명
	public static string[,,]			Shop_ItemText	=												//	"TEO_ShopItem_XX_YY_Z"
	{	{ {"관 침대"									,						//	"TEO_ShopItem_00_00_0"
									   "악마성 훈련 효율 + 100%"		,	//	"TEO_ShopItem_00_00_1"
																			//	"TEO_ShopItem_00_00_2_"
									   "몸에 딱 맞는 관. \n"
									+	"영원히 무병장수할 수 있을 것 같다."
		}
		,	{"COFFIN BED"					,
										"EVIL.\nBOOST 100%"		,
										"A COFFIN THAT LOOKS JUST FIT TO BODY.\n"
									+	"SEEMS LIKE GIVE US ETERNAL LIFE."
		}
	}
	,	{ {"꿈의 조각"					,							//	"TEO_ShopItem_01_00_0"
									   "매력 훈련 효율 + 100%"	,	//	"TEO_ShopItem_01_00_1"
									   "주인을 잃어버린 꿈의 조각.\n"	//	"TEO_ShopItem_01_00_2"
									+	"다른 사람의 꿈 속 이상형을 엿볼 수 있다."
		},	{"A PIECE OF DREAM"		,							//	"TEO_ShopItem_01_01_0"
									   "CHAR.\nBOOST 100%"		,	//	"TEO_ShopItem_01_01_1"
									   "A LOST PIECE OF DREAM.\n"		//	"TEO_ShopItem_01_01_2"
									+	"YOU CAN GLIMPSE THE IDEAL FROM SOMEONE ELSE'S DREAM."
		}
	}
	,	{ {"끈끈이"						,							//	"TEO_ShopItem_02_00_0"
									   "마법 훈련 효율 + 100%"	,	//	"TEO_ShopItem_02_00_1"
									   "유령이 흘리고 다니는 끈끈한 액체.\n"	//	"TEO_ShopItem_02_00_2"
									+	"보고 있으면 으스스한 기분이 든다."
		},	{"GOO"					,							//	"TEO_ShopItem_02_01_0"
									   "MAGIC\nBOOST 100%"		,	//	"TEO_ShopItem_02_01_1"
									   "STICKY LIQUID THAT GHOSTS SPILL.\n"	//	"TEO_ShopItem_02_01_2"
									+	"IT FEELS CREEPY."
		}
	}
	,	{ {"썬글라스"						,						//	"TEO_ShopItem_03_00_0"
										"매력 + 50"			,		//	"TEO_ShopItem_03_00_1"
										"멋진 썬글라스.\n"			//	"TEO_ShopItem_03_00_2"
										+	"쓰고 있으면 지위가 높은 사람처럼 보인다."
		},	{"SUNGLASSES"			,
										"CHAR.\n+ 50"		,
										"NICE SUNGLASSES.\n"
										+	"LOOKS LIKE A HIGH-MUCK-A- MUCK WHEN WEARING IT."
		}
	}
	,	{ {"황금 단지"					,							//	"TEO_ShopItem_04_00_0"
									   "수입 + 100%"			,	//	"TEO_ShopItem_04_00_1"
									   "레프리컨이 지키고 있던 황금 단지.\n"	//	"TEO_ShopItem_04_00_2"
									+	"가지고 있으면 수입이 두 배가 된다."
		},	{"POT OF GOLD"			,							//	"TEO_ShopItem_04_01_0"
									   "INCOME\n+ 100%"		,	//	"TEO_ShopItem_04_01_1"
									   "A LEPRECHAUN'S GOLD JAR.\n"	//	"TEO_ShopItem_04_01_2"
									+	"YOUR INCOMES WILL BE DOUBLED WHEN YOU HAVE IT."
		}
	}
	,	{ {"유황"							,						//	"TEO_ShopItem_05_00_0"
									   "악마성 훈련 효율 + 100%",	//	"TEO_ShopItem_05_00_1"
									   "그윽한 연기가 계속해서 피어오르는 유황.\n"		//	"TEO_ShopItem_05_00_2"
									+	"불길한 힘이 깃들어 있는 것 같다."
		},	{"SULFUR"				,							//	"TEO_ShopItem_05_01_0"
									   "EVIL.\nBOOST 100%"		,	//	"TEO_ShopItem_05_01_1"
									   "SULFUR THAT THE DELICATE SMOKE CONTINUES TO RISE.\n"	//	"TEO_ShopItem_05_01_2"
									+	"IT SEEMS THAT THERE IS AN OMINOUS FORCE."
		}
	}
	,	{ {"도깨비 방망이"					,						//	"TEO_ShopItem_06_00_0"
									   "마법 훈련 효율 + 100%"	,	//	"TEO_ShopItem_06_00_1"
									   "도깨비가 들고 있던 커다란 방망이.\n"	//	"TEO_ShopItem_06_00_2"
									+	"잘 사용하면 소원을 이룰 수 있다고 한다.\n"
									+	"금 나와라 뚝딱!"
		},	{"MAGIC CLUB"			,							//	"TEO_ShopItem_06_01_0"
									   "MAGIC\nBOOST 100%"		,	//	"TEO_ShopItem_06_01_1"
									   "THE HUGE BAT THAT THE DOKKAEBI WAS HOLDING.\n"	//	"TEO_ShopItem_06_01_2"
									+	"YOU CAN FULFIL YOUR WISH WITH THIS BAT."
		}
	}
	,	{ {"게임기"							,						//	"TEO_ShopItem_07_00_0"
									   "능력치 하락 방지"		,	//	"TEO_ShopItem_07_00_1"
									   "방 안에 틀어박혀 살아도 감각이 둔해지지 않게 해준다.\n"	//	"TEO_ShopItem_07_00_2"
									+	"이유는 모르겠지만, 밖에서 활동할 때에도 효과가 있다."
		},	{"GAME CONSOLE"			,							//	"TEO_ShopItem_07_01_0"
									   "NO ABILITY\nDOWN"		,	//	"TEO_ShopItem_07_01_1"
									   "A LATEST GAME CONSOLE.\n"	//	"TEO_ShopItem_07_01_2"
									+	"IT KEEPS YOUR SHARP SENSES.\n"
									+	"I DON'T KNOW WHY, BUT IT'S EFFECTIVE EVEN YOU'RE OUT."
		}
	}
	,	{ {"여의주"											,	//	"TEO_ShopItem_08_00_0"
									   "모든 능력치 훈련 효율 + 100%"	,	//	"TEO_ShopItem_08_00_1"
									   "소원을 이뤄주는 보주.\n"	//	"TEO_ShopItem_08_00_2"
									+	"주로 동양의 용이 가지고 있다.\n"
									+	"어쩐지 일곱 개를 모아야만 할 것 같다."
		}
	,	{"MAGICAL ORB"							,					//	"TEO_ShopItem_08_01_0"
									   "ALL ABILITY\nBOOST 100%"	,	//	"TEO_ShopItem_08_01_1"
									   "ORB THAT MAKES WISHES.\n"	//	"TEO_ShopItem_08_01_2"
									+	"USUALLY FOUND FROM DRAGON.\n"
									+	"MAYBE YOU SHOULD COLLECT SEVEN FOR SOME REASON."
		}
	}
	,	{ {"외계 단말기"							,				//	"TEO_ShopItem_09_00_0"
									   "지능 훈련 효율 + 100%"	,	//	"TEO_ShopItem_09_00_1"
									   "고도로 발달한 문명 외계인의 물건.\n"	//	"TEO_ShopItem_09_00_2"
									+	"배터리를 교체하지 않아도 평생 사용할 수 있다.\n"
									+	"최첨단 과학 기술을 엿볼 수 있다."
		},	{"ALIEN DEVICE"			,							//	"TEO_ShopItem_09_01_0"
									   "INT.\nBOOST 100%"		,	//	"TEO_ShopItem_09_01_1"
									   "A HIGHLY DEVELOPED CIVILIZED ALIEN THING.\n"	//	"TEO_ShopItem_09_01_2"
									+	"CAN BE USED FOR A LIFETIME WITHOUT CHARGING."
		}
	}
	,	{ {"가발"							,						//	"TEO_ShopItem_10_00_0"
										"매력 + 50"			,		//	"TEO_ShopItem_10_00_1"
										"로큰롤!"							//	"TEO_ShopItem_10_00_2"
		},	{"WIG"					,
										"CHAR.\n+ 50"		,
										"ROCK'N'ROLL!"
		}
	}
	,	{ {"왕관"							,						//	"TEO_ShopItem_11_00_0"
									   "매력 훈련 효율 + 100%"	,	//	"TEO_ShopItem_11_00_1"
									   "위대한 정복자의 위엄을 상징하는 왕관.\n"	//	"TEO_ShopItem_11_00_2"
									+	"귀하고 비싼 보석들로 장식되어 있다.\n"	//	"TEO_ShopItem_11_00_2"
									+	"팔면 부자가 될 것 같지만, "
									+	"왠지 팔 곳이 없어서 아쉽다."
		},	{"CROWN"				,							//	"TEO_ShopItem_11_01_0"
									   "CHAR.\nBOOST 100%"		,	//	"TEO_ShopItem_11_01_1"
									   "A CROWN OF THE GREAT CONQUEROR.\n"	//	"TEO_ShopItem_11_01_2"
									+	"IT IS DECORATED WITH PRECIOUS AND EXPENSIVE JEWELS."
		}
	}
	,	{ {"정체불명의 약"							,	//	"TEO_ShopItem_12_00_0"
									   "체력 훈련 효율 + 200%"	,	//	"TEO_ShopItem_12_00_1"
									   "어딘가 위험해 보이는 약.\n"	//	"TEO_ShopItem_12_00_1"
									+	"마시면 수퍼 파워를 얻을 것도 같다.\n"
									+	"아니면...?"
		},	{"SUSPICIOUS DRUG"		,							//	"TEO_ShopItem_12_01_0"
									   "STR.\nBOOST 200%"		,	//	"TEO_ShopItem_12_01_1"
									   "A DANGEROUSLY LOOKING DRUG.\n"	//	"TEO_ShopItem_12_01_1"
									+	"FEEL LIKE TO GETTING SUPERPOWER.\n"
									+	"OR MAYBE...?"
		}
	}
	,	{ {"코어 유닛"							,				//	"TEO_ShopItem_13_00_0"
									   "지능 + 100"				,	//	"TEO_ShopItem_13_00_1"
									   "최첨단 로봇에 쓰이는 코어 유닛.\n"	//	"TEO_ShopItem_13_00_2"
									+	"CPU와는 다르다, CPU와는!"
		},	{"CORE UNIT"			,							//	"TEO_ShopItem_13_01_0"
									   "INT.\n+ 100"			,	//	"TEO_ShopItem_13_01_1"
									   "A CORE UNIT USED IN CUTTING-EDGE ROBOT.\n"	//	"TEO_ShopItem_13_01_2"
									+	"NO CPU, BOY! NO CPU!"
		}
	}
	,	{ {"빛의 검"							,				//	"TEO_ShopItem_14_00_0"
									   "악마성 0"				,	//	"TEO_ShopItem_14_00_1"
									   "용사만이 손에 쥘 수 있다고 하는 빛의 검.\n"	//	"TEO_ShopItem_14_00_2"
									+	"지니고 있으면 마음이 정화되는 것 같다."
		},	{"SWORD OF LIGHT"		,							//	"TEO_ShopItem_14_01_0"
									   "EVIL.\n0"				,	//	"TEO_ShopItem_14_01_1"
									   "A SWORD OF LIGHT THAT CAN BE HELD BY TRUE HERO ONLY.\n"	//	"TEO_ShopItem_14_01_2"
									+	"IT SEEMS TO CLEANSES THE MIND WHEN HOLD."
		}
	}
	,	{ {"부두 인형"								,			//	"TEO_ShopItem_15_00_0"
									   "마법 + 50"				,	//	"TEO_ShopItem_15_00_1"
									   "짚으로 만든 심플한 인형.\n"	//	"TEO_ShopItem_15_00_2"
									+	"신비한 힘이 깃든 느낌이 든다.\n"
									+	"누군가를 생각하며 괴롭히고 싶은 기분이다."
		},	{"VOODOO DOLL"			,							//	"TEO_ShopItem_15_01_0"
									   "MAGIC\n+ 50"			,	//	"TEO_ShopItem_15_01_1"
									   "A SIMPLE DOLL MADE OF STRAW.\n"	//	"TEO_ShopItem_15_01_1"
									+	"IT FEELS LIKE A MYSTERIOUS POWER.\n"
									+	"...WANT TO HARASS SOMEBODY."
		}
	}
	,	{ {"두루마리"							,				//	"TEO_ShopItem_16_00_0"
									   "악마성 + 100"			,	//	"TEO_ShopItem_16_00_1"
									   "암살자가 지니고 있는 두루마리.\n"	//	"TEO_ShopItem_16_00_2"
									+	"사람의 이름 같은 것들이 적혀 있다.\n"
									+	"다행히 내 이름은 보이지 않는다..."
		},	{"SCROLL"				,							//	"TEO_ShopItem_16_01_0"
									   "EVIL.\n+ 100"			,	//	"TEO_ShopItem_16_01_1"
									   "THE SCROLL WHICH "
									+	"ASSASSINS CARRY. "
									+	"THERE ARE NAMES OF"
									+	" PEOPLE WRITTEN. "
									+   "FORTUNATELY, I DON'T " 
									+	"SEE YOUR NAME..."														//	"TEO_ShopItem_16_01_2"						
		}
	}
	,	{ {"마법 가루"							,				//	"TEO_ShopItem_17_00_0"
									   "마법 + 50"				,	//	"TEO_ShopItem_17_00_1"
									   "반짝반짝 빛이 나는 가루.\n"	//	"TEO_ShopItem_17_00_2"
								    +  "조금씩 뿌리면 하늘을 날 수 있을 것 같다."
		},	{"MAGICAL POWDER"		,							//	"TEO_ShopItem_17_01_0"
									   "MAGIC\n+ 50"			,	//	"TEO_ShopItem_17_01_1"
									   "GLITTERING POWDER.\n"	//	"TEO_ShopItem_17_01_2"
									+	"IT SEEMS THAT YOU CAN FLY IN THE"
									+	" SKY IF YOU SPRAY A LITTLE." 
		}
	}
	,	{ {"돋보기"									,			//	"TEO_ShopItem_18_01_0"
									   "지능 훈련 효율 + 100%"	,	//	"TEO_ShopItem_18_01_1"
									   "작은 단서 하나도 놓치지 않게 해 주는 돋보기.\n"//	"TEO_ShopItem_18_01_2"
									+	"풀리지 않는 수수께끼는 없어!!!"
		},	{"MAAGNIFIER"			,							//	"TEO_ShopItem_18_01_0"
									   "INT.\nBOOST 100%"		,	//	"TEO_ShopItem_18_01_1"
									   "MAKES SURE YOU DO NOT MISS ANY SMALL CLUES.\n"	//	"TEO_ShopItem_18_01_2"
									+	"THERE'S NOT A MYSTERY IN THE WORLD THAT CAN'T BE SOLVED!!!"
		}
	}
	,	{ {"레슬링 복면"								,		//	"TEO_ShopItem_19_00_0"
									   "체력 + 100"				,	//	"TEO_ShopItem_19_00_1"
									   "레슬링 선수들이 쓰는 복면.\n"	//	"TEO_ShopItem_19_00_2"
									+	"목소리도 중저음으로 바꿔준다."
		},	{"WRESTLER MASK"		,							//	"TEO_ShopItem_19_01_0"
									   "STR.\n+ 100"			,	//	"TEO_ShopItem_19_01_1"
									   "THE MASK USED BY WRESTLERS.\n"	//	"TEO_ShopItem_19_01_2"
									+	"IT CHANGES YOUR VOICE TO BASS."
		}
	}
	,	{ {"트롤의 모자"								,		//	"TEO_ShopItem_20_00_0"
									   "지능\n- 100"			,	//	"TEO_ShopItem_20_00_1"
									   "트롤들이 즐겨 쓰는 모자.\n"	//	"TEO_ShopItem_20_00_2"
									+	"힘이 세지진 않지만, 왠지 트롤처럼 행동하게 된다."
		},	{"TROLL HAT"			,							//	"TEO_ShopItem_20_01_0"
									   "INT.\n- 100"			,	//	"TEO_ShopItem_20_01_1"
									   "A FAVORITE HAT FOR TROLLS.\n"	//	"TEO_ShopItem_20_01_2"
									+	"IT DOESN'T MAKE YOU POWERFUL,"
									+	" BUT IT MAKES YOU ACT LIKE A TROLL."
		}
	}
	}	;

	//	구매/잠금해제 안내 팝업용 텍스트
	public static string[]				ItemUnlock			=
	{	"아이템을 잠금해제 할까요?\n(## 젬)"					//	"TEO_Shop_ItemUnlock_00"
	,	" UNLOCK THIS ITEM\nFOR ## GEMS?"						//	"TEO_Shop_ItemUnlock_01"
	}	;
	
	/// <summary>
	/// ## stands for the gold price. For example, replacing "##" with "300" in entry 1 gives "BUY
	/// THIS ITEM\nFOR 300 GOLDS?". The unlock question above uses the same token for a gem count,
	/// so one replacement routine serves both confirmation prompts as long as it is given the right
	/// amount.
	/// </summary>
	public static string[]				ItemBuy				=
	{	"아이템을 구입할까요?\n(## 골드)"						//	"TEO_Shop_ItemBuy_00"
	,	"BUY THIS ITEM\nFOR ## GOLDS?"							//	"TEO_Shop_ItemBuy_01"
	}	;

	/// <summary>
	/// A fixed confirmation with no token, so it can be shown exactly as written after an unlock.
	/// Its key comments spell the name differently from the field, so a text search by key will not
	/// match the field name.
	/// </summary>
	public static string[]				ItemUnLocked		=
	{	"아이템을 잠금해제 했습니다."							//	"TEO_Shop_ItemUnlocekd_00"
	,	"ITEM UNLOCKED."										//	"TEO_Shop_ItemUnlocekd_01"
	}	;

	/// <summary>
	/// The last table: a fixed two-entry confirmation with no token and no line break, shown as is
	/// in either language.
	/// </summary>
	public static string[]				ItemBought			=
	{	"아이템을 구입했습니다."								//	"TEO_Shop_ItemBought_00"
	,	"YOU BOUGHT THE ITEM."									//	"TEO_Shop_ItemBought_01"
	}	;
}
