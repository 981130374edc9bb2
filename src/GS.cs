/*
 * Keeps the saved game in PlayerPrefs behind typed helpers: bools are stored as the ints 1 and 0,
 * and gold is one int updated by a read and a write. Other classes form per-item and per-level
 * keys by appending enum names to the prefix constants. Init must run before the sound and music
 * flags are read, or both read as off.
 */
using UnityEngine;

// the saved game, on PlayerPrefs
public static class GS {
    /// <summary>
    /// Enum names become part of saved keys, so renaming a value loses what was stored under the
    /// old name.
    /// </summary>
    public enum GAME_MODE {
        MODE_HUNDRED
    }

    public enum CHAR_CLASS {
        CLASS_FIGHTER, CLASS_SHAMAN, CLASS_WIZARD
    }

    // test-only shortcut of logoCTL.skipToTitle
    public static bool TEST_FLAG_TEMP = false;

    public const string
        DB_BOOL_MUSIC_ON = "DB_BOOL_MUSIC_ON",
        DB_BOOL_SOUND_ON = "DB_BOOL_SOUND_ON",
        DB_BOOL_SET_LANGUAGE = "DB_BOOL_SET_LANGUAGE",
        DB_INT_CLASS_TOTAL_NUMBER = "DB_INT_CLASS_TOTAL_NUMBER",
        DB_INT_CLASS_01 = "DB_INT_CLASS_01",
        DB_INT_CLASS_02 = "DB_INT_CLASS_02",
        DB_INT_CLASS_03 = "DB_INT_CLASS_03",
        DB_BOOL_GUIDE_FIRST_COMBAT = "DB_BOOL_GUIDE_FIRST_COMBAT",
        DB_BOOL_SECOND_CLASS_TALK = "DB_BOOL_SECOND_CLASS_TALK",
        DB_BOOL_THIRD_CLASS_TALK = "DB_BOOL_THIRD_CLASS_TALK",
        DB_INT_GOLD = "DB_INT_GOLD",
        // followed by the game mode and the class
        DB_INT_PLAYER_LV = "DB_INT_PLAYER_LV_",
        // followed by the chest item kind
        DB_INT_ITEM_FOUND = "DB_INT_ITEM_FOUND_";

    public const string
        GV_INT_SKILL_NEED_CHI_FIGHT = "GV_INT_SKILL_NEED_CHI_FIGHT",
        GV_INT_SKILL_DURATION_FIGHT = "GV_INT_SKILL_DURATION_FIGHT",
        GV_INT_SKILL_NEED_CHI_SHAMAN = "GV_INT_SKILL_NEED_CHI_SHAMAN",
        GV_INT_SKILL_DURATION_SHAMAN = "GV_INT_SKILL_DURATION_SHAMAN",
        GV_INT_SKILL_NEED_CHI_WIZARD = "GV_INT_SKILL_NEED_CHI_WIZARD",
        GV_BOOL_SKILL_USE_MONSTER_SCORE = "GV_BOOL_SKILL_USE_MONSTER_SCORE",
        DB_INT_CLASS_FIGHTER_SKILL_WEIGHT = "DB_INT_CLASS_FIGHTER_SKILL_WEIGHT",
        DB_INT_CLASS_SHAMEN_SKILL_WEIGHT = "DB_INT_CLASS_SHAMEN_SKILL_WEIGHT",
        GV_INT_SKILL_USE_DEFINE_SCORE_WIZARD = "GV_INT_SKILL_USE_DEFINE_SCORE_WIZARD",
        GV_BOOL_WIZARD_CHI_COMBO_SW = "GV_BOOL_WIZARD_CHI_COMBO_SW",
        GV_INT_WIZARD_CHI_COMBO = "GV_INT_WIZARD_CHI_COMBO",
        GV_INT_WIZARD_CHI_UNIT = "GV_INT_WIZARD_CHI_UNIT",
        GV_INT_WIZARD_MIN_CHI = "GV_INT_WIZARD_MIN_CHI",
        GV_BOOL_WIZARD_SKILL_GIVE_CHI = "GV_BOOL_WIZARD_SKILL_GIVE_CHI";

    // first run: the defaults the game starts with
    public static void Init() {
        // The sound key marks that the defaults were written; if only that key exists, music is
        // not set again.
        if (!PlayerPrefs.HasKey(DB_BOOL_SOUND_ON)) {
            saveBool(true, DB_BOOL_SOUND_ON);
            saveBool(true, DB_BOOL_MUSIC_ON);
        }
    }

    public static bool getBool(string key) {
        // A missing key reads as 0, which is false, and any value other than 1 is false too.
        return PlayerPrefs.GetInt(key) == 1;
    }

    public static void saveBool(bool value, string key) {
        PlayerPrefs.SetInt(key, value ? 1 : 0);
    }

    public static int getInt(string key) {
        return PlayerPrefs.GetInt(key);
    }

    public static void saveInt(int value, string key) {
        PlayerPrefs.SetInt(key, value);
    }

    public static int getGold() {
        return getInt(DB_INT_GOLD);
    }

    public static void addGold(int n) {
        // Read, then write: gold 30 with n = 20 saves 50, and a negative n subtracts.
        saveInt(getGold() + n, DB_INT_GOLD);
    }
}
