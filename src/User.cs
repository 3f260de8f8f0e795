/*
 * Holds all player state as static fields and persists it to PlayerPrefs. Load picks the language,
 * then reads every saved field through Save_Load, or on a first run with no "Music" key resets
 * everything in Init, which saves; it then recomputes boosts and quest state. Gold, gems and a
 * purchase flag are not kept as plain numbers: ReGen keeps each one as two Key and Value pairs,
 * checks that both pairs rebuild the same number, and rewrites them with fresh random multipliers
 * on every read or change. The Gold, Gem and IAP accessors each re-run ReGen for all three values.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

class User {

    /* Play Settings */
    public static bool Prologue = false;
    /// <summary>
    /// Index into the TextData string arrays: 0 for Korean and 1 otherwise. Load sets it on each
    /// launch and it is not saved.
    /// </summary>
    public static int Language;
    public static float volume_Music = 1f, volume_SFX = 1f;

    /* Teo Data */
    public static int Teo_Class;
    public static int[] Teo_Param = new int[5];
    /// <summary>
    /// Item levels by index; CheckBoost counts an item only when its level is exactly 3.
    /// </summary>
    public static int[] Item = new int[21];
    public static bool[] Teo_Ending = new bool[36];
    /// <summary>
    /// Multipliers for six parameters, rebuilt from 1 by CheckBoost.
    /// </summary>
    public static float[] Teo_ParamBoost = new float[6];
    public static string Teo_Name;

    /* Quest Data */
    public static bool[] QuestComplete = new bool[Quest.Count];
    public static bool[] QuestReward = new bool[Quest.Count];

    /* Etc Data */
    public static int Moon_Phase = 0;
    public static int[] Card = new int[9];

    public static void Init() {
        // Language must already be set, as Load does, because it indexes the default name.
        Teo_Name = TextData.Teo_Name[Language];

        for (int i = 0; i < Teo_Param.Length; i++)
            Teo_Param[i] = 100;

        for (int i = 0; i < Item.Length; i++)
            Item[i] = 0;

        for (int i = 0; i < Teo_Ending.Length; i++)
            Teo_Ending[i] = false;

        // Cards start in order, 0 to 8.
        for (int i = 0; i < Card.Length; i++)
            Card[i] = i;

        for (int i = 0; i < QuestComplete.Length; i++) {
            QuestComplete[i] = false;
            QuestReward[i] = false;
        }

        // Every Value is set to 1 below, so each half rebuilds to Key plus 1: the flag gives -1+1
        // = 0, gold gives 99+1 = 100, and gems give -1+1 = 0.
        Key[0] = -1;
        Key[3] = -1;
        Key[1] = 99;
        Key[2] = 99;
        Key[4] = -1;
        Key[5] = -1;

        for (int i = 0; i < 12; i++)
            Value[i] = 1f;

        // The seeded numbers are spread over random multipliers before saving.
        ReGen(0, 0);
        ReGen(1, 0);
        ReGen(2, 0);

        Save();
    }

    public static void CheckBoost() {

        for (int i = 0; i < Teo_ParamBoost.Length; i++)
            Teo_ParamBoost[i] = 1f;

        // Adds the Class_ParamBoost row for Teo_Class but skips its last column. With 7 columns,
        // columns 0 to 5 are added.
        for (int i = 0; i < GameData.Class_ParamBoost.GetLength(1) - 1; i++)
            Teo_ParamBoost[i] += GameData.Class_ParamBoost[Teo_Class, i];

        // Each Item_Boost row matches the item at the same index. Rows past 21 or columns past 6
        // would run off Item or Teo_ParamBoost.
        for (int i = 0; i < GameData.Item_Boost.GetLength(0); i++)
            for (int j = 0; j < GameData.Item_Boost.GetLength(1); j++)
                if (Item[i] == 3)
                    Teo_ParamBoost[j] += GameData.Item_Boost[i, j];
    }

    /// <summary>
    /// Returns true when the purchase flag (ReGen type 0) is nonzero; it also rewrites the gold and
    /// gem pairs.
    /// </summary>
    public static bool IAP() {
        ReGen(1, 0);
        ReGen(2, 0);
        if (ReGen(0, 0) == 0)
            return false;

        return true;
    }

    /// <summary>
    /// Product -1 credits no gems; 0, 1 and 2 give 10, 40 and 100 gems; any other number returns
    /// without changing anything.
    /// </summary>
    public static void Purchased(int ProductNo) {
        //ProductNo - Primary : -1
        switch (ProductNo) {
            case -1: break;
            case 0: Gem(10); break;
            case 1: Gem(40); break;
            case 2: Gem(100); break;
            default: return;
        }

        if (ProductNo != -1) {
            Main.MsgText = TextData.PurchaseSucceed[Language];
            Main.MsgTimer = 3f;
        }

        // The flag is still 0 here only before the first accepted product, so the banner is hidden
        // and the top bar items are moved just once.
        if (!IAP()) {
            if (AdMobHandler.bannerView != null)
                AdMobHandler.bannerView.Hide();

            Main.Star_BG.transform.position = new Vector3(-1.56f, 3.9f, 9f);
            Main.UI_Gold.transform.position = new Vector3(0.2f, 4.6f, 9f);
            Main.UI_Gem.transform.position = new Vector3(1.8f, 4.6f, 9);
            Main.Btn_Quest.transform.position = new Vector3(2.05f, 4.1f, 9f);
        }

        // Setting the flag's Keys to -1 and its multipliers and remainders to 0 makes both halves
        // rebuild to 0 whatever was stored; adding 1 then leaves the flag at 1.
        Key[0] = -1;
        Value[1] = 0; Value[2] = 0;
        Key[3] = -1;
        Value[4] = 0; Value[5] = 0;
        ReGen(0, 1);
        ReGen(1, 0);
        ReGen(2, 0);
    }

    /// <summary>
    /// Adds Change gold and returns the new total; unlike Gem, this does not save.
    /// </summary>
    public static int Gold(int Change) {
        ReGen(0, 0);
        ReGen(2, 0);

        Main.GoldMatched = false;
        // The step on Main is Change/11 by integer division, kept at least 1 in size: +50 gives 4,
        // +5 gives 1, -5 gives -1 and -50 gives -4. A Change of zero takes the negative branch and
        // gives -1.
        if (Change > 0)
            Main.GoldCountScale = Mathf.Max(Change / 11, 1);
        else
            Main.GoldCountScale = Mathf.Min(Change / 11, -1);

        int result = ReGen(1, Change);
        return result;
    }

    public static int Gold() {
        ReGen(0, 0);
        ReGen(2, 0);

        return ReGen(1, 0);
    }

    /// <summary>
    /// Same as Gold(int) for gems, but it saves afterwards.
    /// </summary>
    public static int Gem(int Change) {
        ReGen(0, 0);
        ReGen(1, 0);

        Main.GemMatched = false;
        if (Change > 0)
            Main.GemCountScale = Mathf.Max(Change / 11, 1);
        else
            Main.GemCountScale = Mathf.Min(Change / 11, -1);

        int result = ReGen(2, Change);

        Save();
        return result;
    }

    public static int Gem() {
        ReGen(0, 0);
        ReGen(1, 0);

        return ReGen(2, 0);
    }

    /// <summary>
    /// Shared storage for ReGen. Type 0 uses Key 0 and 3, type 1 uses Key 1 and 2, and type 2 uses
    /// Key 4 and 5. Each of the twelve Value slots belongs to exactly one type.
    /// </summary>
    public static int[] Key = new int[6];
    public static float[] Value = new float[12];
    /// <summary>
    /// Rebuilds value _type (0 the purchase flag, 1 gold, 2 gems) from its two halves, adds
    /// _change, stores the result again and returns it.
    /// </summary>
    public static int ReGen(int _type, int _change) {
        int GoldValue;
        // Order of index: left Key, right Key, left multiplier, left remainder, right multiplier,
        // right remainder.
        int[] index = new int[] { 0, 0, 0, 0, 0, 0 };
        switch (_type) {
            case 0: index = new int[] { 0, 3, 1, 2, 4, 5 }; break;
            case 1: index = new int[] { 1, 2, 3, 6, 7, 8 }; break;
            case 2: index = new int[] { 4, 5, 9, 10, 11, 0 }; break;
        }

        double xLeft = (double)Key[index[0]] * Value[index[2]] + Value[index[3]];
        double xRight = (double)Key[index[1]] * Value[index[4]] + Value[index[5]];

        // If the halves disagree, the value falls to 0, _change is ignored, and that 0 is what
        // gets stored.
        if (xLeft == xRight)
            GoldValue = (int)xLeft + _change;
        else
            GoldValue = 0;

        // The multiplier ranges from 0.0001 to 0.9999. For example, 100 with 0.3 gives Key 333 and
        // a remainder of about 0.1. The product is taken in double so the remainder is exact and
        // the halves add back to the value itself.
        Value[index[2]] = UnityEngine.Random.Range(1, 10000) * 0.0001f;
        Key[index[0]] = Mathf.FloorToInt(GoldValue / Value[index[2]]);
        Value[index[3]] = (float)(GoldValue - (double)Key[index[0]] * Value[index[2]]);

        // The second half draws its own multiplier, so the two Keys for one value usually differ.
        Value[index[4]] = UnityEngine.Random.Range(1, 10000) * 0.0001f;
        Key[index[1]] = Mathf.FloorToInt(GoldValue / Value[index[4]]);
        Value[index[5]] = (float)(GoldValue - (double)Key[index[1]] * Value[index[4]]);

        return GoldValue;
    }

    public static void Load() {
        SystemLanguage locate = Application.systemLanguage;
        if (locate == SystemLanguage.Korean)
            Language = 0;
        else
            Language = 1;

        // The "Music" key marks an earlier save. Without it, Init creates the profile and saves
        // it.
        if (PlayerPrefs.HasKey("Music"))
            Save_Load(false);
        else
            Init();

        // Boosts and quest state are derived only after the data is loaded or reset.
        CheckBoost();
        Quest.Check();
    }

    public static void Save() {
        Save_Load(true);
    }

    /// <summary>
    /// Walks one fixed list of fields, writing when isSave is true and reading otherwise, so any
    /// field listed here is both saved and loaded. Keys are zero-padded, as in Key_03, Value_11 and
    /// Teo_Param_4.
    /// </summary>
    public static void Save_Load(bool isSave) {
        checkElement(ref Prologue, "Prologue", isSave);
        checkElement(ref volume_Music, "Music", isSave);
        checkElement(ref volume_SFX, "SFX", isSave);

        for (int i = 0; i < Key.Length; i++)
            checkElement(ref Key[i], "Key_" + i.ToString("D2"), isSave);
        for (int i = 0; i < Value.Length; i++)
            checkElement(ref Value[i], "Value_" + i.ToString("D2"), isSave);

        checkElement(ref Teo_Name, "Teo_Name", isSave);
        checkElement(ref Teo_Class, "Teo_Class", isSave);
        for (int i = 0; i < Teo_Param.Length; i++)
            checkElement(ref Teo_Param[i], "Teo_Param_" + i.ToString("D1"), isSave);
        for (int i = 0; i < Item.Length; i++)
            checkElement(ref Item[i], "Item_" + i.ToString("D2"), isSave);
        for (int i = 0; i < Teo_Ending.Length; i++)
            checkElement(ref Teo_Ending[i], "Ending_" + i.ToString("D2"), isSave);

        checkElement(ref Moon_Phase, "MoonPhase", isSave);
        for (int i = 0; i < Card.Length; i++)
            checkElement(ref Card[i], "Card_" + i.ToString("D2"), isSave);

        for (int i = 0; i < QuestComplete.Length; i++) {
            checkElement(ref QuestComplete[i], "QuestComplete_" + i.ToString("D2"), isSave);
            checkElement(ref QuestReward[i], "QuestReward_" + i.ToString("D2"), isSave);
        }
    }

    /// <summary>
    /// A bool is stored as the text True or False and parsed back. In every overload, loading
    /// leaves the variable unchanged when its key is missing.
    /// </summary>
    public static void checkElement(ref bool Var, string Key, bool isSave) {
        if (isSave)
            PlayerPrefs.SetString(Key, Var.ToString());
        else {
            if (PlayerPrefs.HasKey(Key))
                Var = Boolean.Parse(PlayerPrefs.GetString(Key));
        }
    }

    public static void checkElement(ref float Var, string Key, bool isSave) {
        if (isSave)
            PlayerPrefs.SetFloat(Key, Var);
        else {
            if (PlayerPrefs.HasKey(Key))
                Var = PlayerPrefs.GetFloat(Key);
        }
    }

    /// <summary>
    /// A double is stored as text and parsed back, since PlayerPrefs has no double type.
    /// </summary>
    public static void checkElement(ref double Var, string Key, bool isSave) {
        if (isSave)
            PlayerPrefs.SetString(Key, Var.ToString());
        else {
            if (PlayerPrefs.HasKey(Key))
                Var = Double.Parse(PlayerPrefs.GetString(Key));
        }
    }

    public static void checkElement(ref int Var, string Key, bool isSave) {
        if (isSave)
            PlayerPrefs.SetInt(Key, Var);
        else {
            if (PlayerPrefs.HasKey(Key))
                Var = PlayerPrefs.GetInt(Key);
        }
    }

    public static void checkElement(ref string Var, string Key, bool isSave) {
        if (isSave)
            PlayerPrefs.SetString(Key, Var);
        else {
            if (PlayerPrefs.HasKey(Key))
                Var = PlayerPrefs.GetString(Key);
        }
    }
}
