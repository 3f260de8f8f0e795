/*
 * Every screen or step the game can be in, with explicit integer values that leave gaps between
 * groups. Sub-steps sit just above their parent, such as Title_Settings at 22 after Title at 20.
 * Endings, menus and the shop each take their own range, up to Wait_For_Phase at 200.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public enum PhaseType {
    Init = 0,
    Prologue = 10,
    Title = 20, Title_Settings = 22, Title_Prologue = 24,
    TouchStart = 30, InGame = 40,
    InGame_Star = 41, InGame_Shop1 = 42, InGame_Shop2 = 43, InGame_Quest = 47,
    InGame_Teo = 48, InGame_TeoName = 49, InGame_Proceed = 50, Schedule_Animation = 52, Schedule_End = 54,
    InGame_MoonChange = 56, InGame_AddCard = 58, InGame_Class_Change = 60,
    Ending_Phase_1 = 70, Ending_Phase_2 = 72, Ending_Phase_3 = 74, Ending_Phase_4 = 76, Ending_Phase_5 = 78, Ending_Phase_6 = 79,
    Ending_Frog = 80,
    Show_Parameter = 100,
    InGame_Settings = 120, InGame_Settings_Prologue = 122,
    Gallery = 130, Shop = 140, Shop_Item_Unlock = 142, Shop_Item_Buy = 144, Shop_IAP = 146,
    Dictionary = 150, Credits = 160,
    Wait_For_Phase = 200
}
