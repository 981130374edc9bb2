/*
 * Holds game-wide flags and scene helpers. enterLoadingScreen records the target scene before
 * loading the Loading scene. loadAsyncScene passes on to loadingCTL, which must be assigned first.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using I2.Loc;

public static class model_GV {
    public static bool bMusicIsOn;
    public static bool bSoundIsOn;

    public static obj_loading_screen loadingCTL;

    public const string Scene_Loading = "Loading";
    public const string Scene_Title = "Title";
    public const string Scene_PvE = "PvE";
    public const string Scene_Guide = "Guide";

    // the scene that the Loading scene loads
    public static string G_LoadTargetScene;

    public static string G_FontName;

    public static void loadAsyncScene(string sceneName, float delayTime) {
        loadingCTL.loadAsyncScene(sceneName, delayTime);
    }

    public static void enterLoadingScreen(string sceneName) {
        G_LoadTargetScene = sceneName;
        SceneManager.LoadScene(Scene_Loading);
    }

    public static void setPlayerLv(GS.GAME_MODE mode, GS.CHAR_CLASS cls, int lv) {
        // Gives a key such as DB_INT_PLAYER_LV_MODE_HUNDRED_CLASS_WIZARD, built from the enum
        // names.
        GS.saveInt(lv, GS.DB_INT_PLAYER_LV + mode + "_" + cls);
    }

    public static AM getAM() {
        // The first active AM found, or null when none is loaded.
        return Object.FindObjectOfType<AM>();
    }

    public static void resetLocalizeFont() {
        G_FontName = ScriptLocalization.Get("FONT");
    }
}
