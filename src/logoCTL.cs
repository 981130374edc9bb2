/*
 * Runs a timed intro sequence. Start copies the music and sound switches from GS into model_GV,
 * then schedules the key sound at one second and the appear step at two seconds. The appear step
 * schedules the language check two seconds later, which either activates the fade object or shows
 * the language picker. skipToTitle picks the next scene from saved guide flags.
 */
using UnityEngine;
using UnityEngine.UI;

public class logoCTL : MonoBehaviour {
    public AudioSource sound_key;
    public AudioSource sound_appear;

    public GameObject obj_key;
    public GameObject obj_fade;

    public GameObject obj_language;
    public AM myAM;
    public AudioClip paperSnd;
    // Use this for initialization
    private void Start () {
        GS.Init();
        model_GV.bMusicIsOn = GS.getBool(GS.DB_BOOL_MUSIC_ON);
        model_GV.bSoundIsOn = GS.getBool(GS.DB_BOOL_SOUND_ON);

        model_GV.resetLocalizeFont();

        // Invoke looks methods up by their name string, so renaming these methods silently stops
        // the sequence.
        Invoke("enableKeySound", 1f);
        Invoke("enableAppearSound", 2f);
    }

    private void enableKeySound() {
        // This re-reads the saved flag when the timer fires, so the audio source stays disabled
        // while sound is off.
        if (GS.getBool(GS.DB_BOOL_SOUND_ON)) {
            sound_key.enabled=true;
        }
    }

    private void enableAppearSound() {
        if (GS.getBool(GS.DB_BOOL_SOUND_ON)) {
            sound_appear.enabled = true;
        }
        obj_key.SetActive(true);

        //check Language
        Invoke("checkLanguageSetting",2f);
    }

    private void checkLanguageSetting() {
        if(GS.getBool(GS.DB_BOOL_SET_LANGUAGE)) {
            obj_fade.SetActive(true);
        } else {
            myAM.playSound(paperSnd);
            obj_language.SetActive(true);
        }
    }

    public void skipToTitle() {
        // With the test flag set, save data gets three classes at level 10 in the hundred mode and
        // the first-combat guide marked done, so the check below skips the PvE route.
        if(GS.TEST_FLAG_TEMP) {
            GS.saveInt(3, GS.DB_INT_CLASS_TOTAL_NUMBER);
            model_GV.setPlayerLv(GS.GAME_MODE.MODE_HUNDRED, GS.CHAR_CLASS.CLASS_WIZARD, 10);
            model_GV.setPlayerLv(GS.GAME_MODE.MODE_HUNDRED, GS.CHAR_CLASS.CLASS_FIGHTER, 10);
            model_GV.setPlayerLv(GS.GAME_MODE.MODE_HUNDRED, GS.CHAR_CLASS.CLASS_SHAMAN, 10);
            GS.saveInt(0, GS.DB_INT_CLASS_01);
            GS.saveInt(1, GS.DB_INT_CLASS_02);
            GS.saveInt(2, GS.DB_INT_CLASS_03);

            GS.saveBool(true, GS.DB_BOOL_GUIDE_FIRST_COMBAT);
        }

        if(!GS.getBool(GS.DB_BOOL_GUIDE_FIRST_COMBAT)) {
            model_GV.enterLoadingScreen(model_GV.Scene_PvE);
        }
        else {
            // Either class-talk flag sends the player to the guide scene. Otherwise the title
            // scene loads at once, with no display delay.
            if (GS.getBool(GS.DB_BOOL_SECOND_CLASS_TALK) || GS.getBool(GS.DB_BOOL_THIRD_CLASS_TALK)) {
                model_GV.enterLoadingScreen(model_GV.Scene_Guide);

            }
            else {
                model_GV.loadAsyncScene(model_GV.Scene_Title, 0);
            }

        }
        
    }
}
