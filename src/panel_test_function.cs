/*
 * Debug panel for tuning skill values stored in GS. Each slider or toggle has a handler that
 * writes its current value back to GS and refreshes its label. displayTestPanel loads every stored
 * value into its control, runs that control's handler, and only then shows the panel. Two toggles
 * also show or hide the sliders and labels that depend on them, and hidden sliders keep their
 * saved values.
 */
using UnityEngine;
using UnityEngine.UI;

public class panel_test_function : MonoBehaviour {
    public Text Text_Fight_Chi_FullValue;
    public Slider slider_Fight_Chi_FullValue;
    public Text Text_Fight_Skill_Duration;
    public Slider slider_Fight_Skill_Duration;

    public Text Text_Shaman_Chi_FullValue;
    public Slider slider_Shaman_Chi_FullValue;
    public Text Text_Shaman_Skill_Duration;
    public Slider slider_Shaman_Skill_Duration;

    public Text Text_Wizard_Chi_FullValue;
    public Slider slider_Wizard_Chi_FullValue;

    public Toggle ToggleSkillUseMonsterScore;
    public GameObject[] textAry01;

    public Text Text_Fighter_SkillScore;
    public Slider slider_Fighter_SkillScore;
    public Text Text_Shaman_SkillScore;
    public Slider slider_Shaman_SkillScore;
    public Text Text_Wizard_SkillScore;
    public Slider slider_Wizard_SkillScore;

    public Toggle ToggleWizardComboDecreaseChi;
    public GameObject[] textAry02;
    public Text Text_Per_Combo;
    public Slider slider_Per_Combo;
    public Text Text_Chi_Unit;
    public Slider slider_Chi_Unit;
    public Text Text_Chi_Min;
    public Slider slider_Chi_Min;

    public Toggle ToggleWizardSkillGetChi;


    public void displayTestPanel() {
        // A Slider clamps any value it is given to its min and max, and the handler then saves
        // that clamped value back. A stored 150 on a slider capped at 100 becomes 100 in GS just
        // from opening the panel.
        slider_Fight_Chi_FullValue.value=GS.getInt(GS.GV_INT_SKILL_NEED_CHI_FIGHT);
        // The handler is called directly so the label and saved value update even when nothing
        // changes, because Slider raises onValueChanged only when its value differs.
        sliderFunction_Fight_Chi_FullValue();

        slider_Fight_Skill_Duration.value=GS.getInt(GS.GV_INT_SKILL_DURATION_FIGHT);
        sliderFunction_Fight_Skill_Duration();

        slider_Shaman_Chi_FullValue.value=GS.getInt(GS.GV_INT_SKILL_NEED_CHI_SHAMAN);
        sliderFunction_Shaman_Chi_FullValue();

        slider_Shaman_Skill_Duration.value=GS.getInt(GS.GV_INT_SKILL_DURATION_SHAMAN);
        sliderFunction_Shaman_Skill_Duration();

        slider_Wizard_Chi_FullValue.value=GS.getInt(GS.GV_INT_SKILL_NEED_CHI_WIZARD);
        sliderFunction_Wizard_Chi_FullValue();

        // Toggle.isOn likewise raises its event only on a change, so the call after it applies
        // visibility whatever the previous state was.
        ToggleSkillUseMonsterScore.isOn=GS.getBool(GS.GV_BOOL_SKILL_USE_MONSTER_SCORE);
        toggleFunctionSkillUseMonsterScore();

        slider_Fighter_SkillScore.value=GS.getInt(GS.DB_INT_CLASS_FIGHTER_SKILL_WEIGHT);
        sliderFunction_Fighter_SkillScore();

        slider_Shaman_SkillScore.value=GS.getInt(GS.DB_INT_CLASS_SHAMEN_SKILL_WEIGHT);
        sliderFunction_Shaman_SkillScore();

        // The wizard score uses a GV_ key while the fighter and shaman weights use DB_ keys. Each
        // handler writes the same key that its line here reads.
        slider_Wizard_SkillScore.value=GS.getInt(GS.GV_INT_SKILL_USE_DEFINE_SCORE_WIZARD);
        sliderFunction_Wizard_SkillScore();

        ToggleWizardComboDecreaseChi.isOn=GS.getBool(GS.GV_BOOL_WIZARD_CHI_COMBO_SW); 
        toggleFunctionWizardComboDecreaseChi();
        
        slider_Per_Combo.value=GS.getInt(GS.GV_INT_WIZARD_CHI_COMBO);
        sliderFunction_Per_Combo();

        slider_Chi_Unit.value=GS.getInt(GS.GV_INT_WIZARD_CHI_UNIT); 
        sliderFunction_Chi_Unit();

        slider_Chi_Min.value=GS.getInt(GS.GV_INT_WIZARD_MIN_CHI);
        sliderFunction_Chi_Min();

        ToggleWizardSkillGetChi.isOn=GS.getBool(GS.GV_BOOL_WIZARD_SKILL_GIVE_CHI);
        toggleFunctionWizardSkillGetChi();

        // The panel is activated last, so it first appears with loaded values.
        gameObject.SetActive(true);
    }

    public void sliderFunction_Fight_Chi_FullValue() {
        // The cast truncates toward zero, so a slider without whole-number stepping at 7.9 saves
        // and shows 7.
        int value=(int)slider_Fight_Chi_FullValue.value;
        GS.saveInt(value,GS.GV_INT_SKILL_NEED_CHI_FIGHT);
        Text_Fight_Chi_FullValue.text=value.ToString();
    }

    public void sliderFunction_Fight_Skill_Duration() {
        int value=(int)slider_Fight_Skill_Duration.value;
        GS.saveInt(value,GS.GV_INT_SKILL_DURATION_FIGHT);        
        Text_Fight_Skill_Duration.text=value.ToString();
    }

    public void sliderFunction_Shaman_Chi_FullValue() {
        int value=(int)slider_Shaman_Chi_FullValue.value;
        GS.saveInt(value,GS.GV_INT_SKILL_NEED_CHI_SHAMAN);
        Text_Shaman_Chi_FullValue.text=value.ToString();
    }

    public void sliderFunction_Shaman_Skill_Duration() {
        int value=(int)slider_Shaman_Skill_Duration.value;
        GS.saveInt(value,GS.GV_INT_SKILL_DURATION_SHAMAN);
        Text_Shaman_Skill_Duration.text=value.ToString();
    }

    public void sliderFunction_Wizard_Chi_FullValue() {
        int value=(int)slider_Wizard_Chi_FullValue.value;
        GS.saveInt(value,GS.GV_INT_SKILL_NEED_CHI_WIZARD);
        Text_Wizard_Chi_FullValue.text=value.ToString();
    }

    public void sliderFunction_Fighter_SkillScore() {
        int value=(int)slider_Fighter_SkillScore.value;
        GS.saveInt(value,GS.DB_INT_CLASS_FIGHTER_SKILL_WEIGHT);
        Text_Fighter_SkillScore.text=value.ToString();
    }

    public void sliderFunction_Shaman_SkillScore() {
        int value=(int)slider_Shaman_SkillScore.value;
        GS.saveInt(value,GS.DB_INT_CLASS_SHAMEN_SKILL_WEIGHT);
        Text_Shaman_SkillScore.text=value.ToString();
    }

    public void sliderFunction_Wizard_SkillScore() {
        int value=(int)slider_Wizard_SkillScore.value;
        GS.saveInt(value,GS.GV_INT_SKILL_USE_DEFINE_SCORE_WIZARD);
        Text_Wizard_SkillScore.text=value.ToString();
    }

    public void sliderFunction_Per_Combo() {
        // Per_Combo, Chi_Unit and Chi_Min are visible only while the combo toggle is on, but their
        // handlers save regardless of visibility.
        int value=(int)slider_Per_Combo.value;
        GS.saveInt(value,GS.GV_INT_WIZARD_CHI_COMBO);
        Text_Per_Combo.text=value.ToString();
    }

    public void sliderFunction_Chi_Unit() {
        int value=(int)slider_Chi_Unit.value;
        GS.saveInt(value,GS.GV_INT_WIZARD_CHI_UNIT);
        Text_Chi_Unit.text=value.ToString();
    }

    public void sliderFunction_Chi_Min() {
        int value=(int)slider_Chi_Min.value;
        GS.saveInt(value,GS.GV_INT_WIZARD_MIN_CHI);
        Text_Chi_Min.text=value.ToString();
    }

    public void toggleFunctionSkillUseMonsterScore() {
        bool value=ToggleSkillUseMonsterScore.isOn;
        GS.saveBool(value,GS.GV_BOOL_SKILL_USE_MONSTER_SCORE);

        // Every object in textAry01 follows the toggle, so labels placed there appear and
        // disappear with the three skill-score sliders.
        foreach(GameObject t in textAry01) {
            t.SetActive(value);
        }

        slider_Fighter_SkillScore.gameObject.SetActive(value);
        slider_Shaman_SkillScore.gameObject.SetActive(value);
        slider_Wizard_SkillScore.gameObject.SetActive(value);
    }

    public void toggleFunctionWizardComboDecreaseChi() {
        bool value=ToggleWizardComboDecreaseChi.isOn;
        GS.saveBool(value,GS.GV_BOOL_WIZARD_CHI_COMBO_SW);

        // The combo settings follow the same pattern: textAry02 and the combo, unit and minimum
        // sliders follow the toggle.
        foreach(GameObject t in textAry02) {
            t.SetActive(value);
        }

        slider_Per_Combo.gameObject.SetActive(value);
        slider_Chi_Unit.gameObject.SetActive(value);
        slider_Chi_Min.gameObject.SetActive(value);
    }

    /// <summary>
    /// This handler only saves; no controls depend on this toggle.
    /// </summary>
    public void toggleFunctionWizardSkillGetChi() {
        bool value=ToggleWizardSkillGetChi.isOn;
        GS.saveBool(value,GS.GV_BOOL_WIZARD_SKILL_GIVE_CHI);
    }
}
