using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

// Each test plays a job in the start's scenes, from a fresh engine and PlayerPrefs.
public class GameTests {
    readonly StringWriter output = new StringWriter();

    public GameTests() {
        Host.reset();
        Scenes.register();
        Console.SetOut(output);
    }

    static T load<T>(string scene) where T : Component {
        SceneManager.LoadScene(scene);
        return Scenes.find<T>();
    }

    static T live<T>() => Host.objects.Where(g => g.activeInHierarchy).Select(g => g.GetComponent<T>()).SingleOrDefault(c => c != null);

    [Theory]
    [InlineData(false)]
    [InlineData(true)]
    public void logoPlaysItsStepsInTime(bool languageSet) {
        GS.saveBool(languageSet, GS.DB_BOOL_SET_LANGUAGE);
        logoCTL logo = load<logoCTL>("Logo");
        Host.run(1.1f);
        Assert.Equal("play sound_key", output.ToString().Trim());
        Host.run(1);
        Assert.True(logo.obj_key.activeSelf);
        Host.run(2);
        Assert.EndsWith(languageSet ? "play sound_appear" : "play paperSnd", output.ToString().Trim());
        Assert.Equal((languageSet, !languageSet), (logo.obj_fade.activeSelf, logo.obj_language.activeSelf));
    }

    [Theory]
    [InlineData(false, false, false, "PvE")]
    [InlineData(false, true, true, "Guide")]
    [InlineData(false, true, false, "Title")]
    [InlineData(true, false, false, "Title")]
    public void skipToTitleTakesItsWay(bool testFlag, bool guideDone, bool classTalk, string target) {
        GS.saveBool(guideDone, GS.DB_BOOL_GUIDE_FIRST_COMBAT);
        GS.saveBool(classTalk, GS.DB_BOOL_THIRD_CLASS_TALK);
        GS.TEST_FLAG_TEMP = testFlag;
        load<logoCTL>("Logo").skipToTitle();
        GS.TEST_FLAG_TEMP = false;
        Assert.Equal(target == "Title" ? "Logo" : "Loading", Host.sceneName);
        Host.run(2);
        Assert.Equal(target, Host.sceneName);
        Assert.Equal(testFlag ? 10 : 0, GS.getInt(GS.DB_INT_PLAYER_LV + "MODE_HUNDRED_CLASS_SHAMAN"));
    }

    [Fact]
    public void loadingScreenFadesInMovesToTheEndAndHidesOnceTheSceneIsActive() {
        obj_loading_screen screen = load<obj_loading_screen>("Logo");
        model_GV.loadAsyncScene(model_GV.Scene_Title, 0.5f);
        Host.run(0.3f);
        Assert.Equal((1f, "Logo"), (live<obj_loading_screen>().myCanvas.alpha, Host.sceneName));
        Host.run(0.3f);
        Assert.Equal((false, 1f, 3f, "Title"), (screen.gameObject.activeSelf, screen.loadingbar.value, screen.loadingSlime.position.x, Host.sceneName));
        SceneManager.LoadScene("Logo");
        Assert.Same(screen, Host.objects.SelectMany(g => g.components).OfType<obj_loading_screen>().Single());
    }

    [Fact]
    public void clickPutsAPooledEffectThatIsReusedAndNoneWhilePaused() {
        SceneManager.LoadScene("Title");
        Host.click(300, 200);
        obj_click_effect effect = live<obj_click_effect>();
        Assert.Equal((3f, 2f, 2), (effect.transform.position.x, effect.transform.position.y, effect.GetComponent<ParticleSystem>().particleCount));
        Host.run(2.1f);
        Assert.Null(live<obj_click_effect>());
        Host.click(100, 100);
        Time.timeScale = 0;
        Host.click(100, 100);
        Assert.Same(effect, live<obj_click_effect>());
    }

    [Fact]
    public void pPausesAndResumesAndKSavesNumberedScreenshots() {
        SceneManager.LoadScene("Title");
        Host.press(KeyCode.P);
        Assert.Equal(0, Time.timeScale);
        Host.press(KeyCode.P);
        Directory.SetCurrentDirectory(Directory.CreateTempSubdirectory().FullName);
        Host.press(KeyCode.K);
        Host.press(KeyCode.K);
        Assert.Equal(new[] { "./English_Screenshot001.png", "./English_Screenshot002.png" }, Directory.GetFiles(".").Order());
    }

    [Fact]
    public void shopSheetsSwitch() {
        shopCTL shop = load<shopCTL>("Title");
        shop.sheet_IAP();
        Assert.Equal((40f, false, true, false), (shop.lvSheetBtns[1].localPosition.y, shop.panelChest.activeSelf, shop.panelIAP.activeSelf, shop.objRestorePurchaseBtn.activeSelf));
        shop.setupDisplay();
        Assert.Equal((40f, true, false), (shop.lvSheetBtns[0].localPosition.y, shop.panelChest.activeSelf, shop.panelIAP.activeSelf));
    }

    [Theory]
    [InlineData(99, shopCTL.chestType.CHESET_LV1, 0, 0)]
    [InlineData(100, shopCTL.chestType.CHESET_LV1, 1, 10)]
    [InlineData(100, shopCTL.chestType.CHESET_LV2, 5, 20)]
    [InlineData(100, shopCTL.chestType.CHESET_LV3, 10, 30)]
    [InlineData(100, shopCTL.chestType.CHESET_GAMBLE, 1, 10)]
    public void chestIsConfirmedPaidAndOpened(int gold, shopCTL.chestType type, int items, int goldEach) {
        shopCTL shop = load<shopCTL>("Title");
        GS.addGold(gold);
        shop.pressChestBtn(100, "Slime", type);
        Assert.Equal((items == 0, items > 0), (shop.panelGoldNotEnough.gameObject.activeSelf, shop.panelConfirm.gameObject.activeSelf));
        if (items > 0) {
            Assert.Equal(("Open the Slime for 100 gold?", type != shopCTL.chestType.CHESET_GAMBLE), (shop.text_confirmDialog.text, shop.btnItemProbability.activeSelf));
            shop.buyChestDone();
            int found = Enum.GetNames<obj_chest_loot.ITEM_TYPE>().Sum(kind => GS.getInt(GS.DB_INT_ITEM_FOUND + kind));
            int golds = Scenes.find<chestCTL>().text_result.text.Split('\n').Count(l => l.EndsWith("gold"));
            Assert.Equal((items, golds * goldEach), (found + golds, GS.getGold()));
        }
    }

    [Fact]
    public void chancesAddUpToOneAndMoveAsItemsAreFound() {
        panel_chest_item_percentage panel = load<panel_chest_item_percentage>("Title");
        Slider[] bars = panel.GetType().GetFields().Select(f => f.GetValue(panel)).OfType<Slider>().ToArray();
        panel.setupItemProbabilityDisplay();
        float gold = panel.image_percent_gold.value;
        Assert.Equal(string.Format("{0:P1}", gold), panel.text_percent_gold.text);
        GS.saveInt(obj_chest_loot.ITEM_TOTAL[3], GS.DB_INT_ITEM_FOUND + obj_chest_loot.ITEM_TYPE.MONSTER_SKIN);
        panel.setupItemProbabilityDisplay();
        Assert.Equal((0, true), (panel.image_percent_monster_skin.value, panel.image_percent_gold.value > gold));
        Assert.Equal(1, bars.Sum(b => b.value), 4);
    }

    [Fact]
    public void testPanelShowsSavedValuesSavesSlidersAndTogglesGroups() {
        GS.saveInt(7, GS.GV_INT_WIZARD_MIN_CHI);
        GS.saveBool(true, GS.GV_BOOL_SKILL_USE_MONSTER_SCORE);
        panel_test_function panel = load<panel_test_function>("Title");
        panel.displayTestPanel();
        Assert.Equal(("7", true), (panel.Text_Chi_Min.text, panel.slider_Fighter_SkillScore.gameObject.activeInHierarchy));
        panel.slider_Fight_Chi_FullValue.value = 12;
        panel.sliderFunction_Fight_Chi_FullValue();
        panel.ToggleSkillUseMonsterScore.isOn = false;
        panel.toggleFunctionSkillUseMonsterScore();
        Assert.Equal((12, "12"), (GS.getInt(GS.GV_INT_SKILL_NEED_CHI_FIGHT), panel.Text_Fight_Chi_FullValue.text));
        Assert.Equal((false, false, false), (GS.getBool(GS.GV_BOOL_SKILL_USE_MONSTER_SCORE), panel.textAry01[1].activeSelf, panel.slider_Wizard_SkillScore.gameObject.activeSelf));
    }

    [Fact]
    public void slimeTestSpawnsTheSlimesInTurnAndDrivesTheirAnimator() {
        testGameController game = load<testGameController>("SlimeTest");
        game.slider_IdleSpeed.value = 1.5f;
        Host.frame();
        obj_slime slime = live<obj_slime>();
        game.hitSlime();
        Assert.Equal((2f, 1.5f, "1.5", true), (slime.transform.position.x, slime.myAnimator.values["fIdleSpeed"], game.text_IdleSpeed.text, slime.myAnimator.values["bAttack"]));
        game.spawnSlime();
        Assert.Equal((true, "slime_blue(Clone)"), (slime == null, live<obj_slime>().gameObject.name));
        game.spawnSlime();
        Assert.Equal("slime_green(Clone)", live<obj_slime>().gameObject.name);
    }

    [Fact]
    public void amPlaysAClipOnlyWithSoundOn() {
        AM_Title am = load<AM_Title>("Title");
        model_GV.bSoundIsOn = true;
        am.playSound(am.title_fall);
        model_GV.bSoundIsOn = false;
        am.playSound(am.hit_title);
        Assert.Equal("play title_fall", output.ToString().Trim());
    }
}
