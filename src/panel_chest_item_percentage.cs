/*
 * Fills a chest's item-probability panel. It asks lootCTL to compute its probabilities, then
 * copies each category's fraction into a percentage label and a slider. All eight categories are
 * handled the same way, one after another.
 */
using UnityEngine;
using UnityEngine.UI;

public class panel_chest_item_percentage : MonoBehaviour {
    public obj_chest_loot lootCTL;
    public Text text_percent_sigil;
    public Slider image_percent_sigil;
    public Text text_percent_badget_adj;
    public Slider image_percent_badget_adj;
    public Text text_percent_badget_name;
    public Slider image_percent_badget_name;
    public Text text_percent_monster_skin;
    public Slider image_percent_monster_skin;
    public Text text_percent_monbook_text;
    public Slider image_percent_monbook_text;
    public Text text_percent_monbook_image;
    public Slider image_percent_monbook_image;
    public Text text_percent_worldstory;
    public Slider image_percent_worldstory;
    public Text text_percent_gold;
    public Slider image_percent_gold;

    public void setupItemProbabilityDisplay() {
        float prob=0;
        // The return value is ignored. The prob_ fields are read only after this call, so any
        // values it sets are the ones shown.
        lootCTL.getItemProbability();

        //sigil
        prob = lootCTL.prob_SIGIL_BUTTON;
        // P1 multiplies by 100 and keeps one decimal, so 0.125 shows as 12.5 with the current
        // culture's percent sign and spacing.
        text_percent_sigil.text = string.Format("{0:P1}", prob);
        // The slider gets the raw fraction and clamps it to its own range, so the bar shows a
        // share only when that range is 0 to 1.
        image_percent_sigil.value = prob;

        //badget-adj
        prob = lootCTL.prob_BADGET_ADJ;
        text_percent_badget_adj.text = string.Format("{0:P1}", prob);
        image_percent_badget_adj.value = prob;

        //badget-name
        prob = lootCTL.prob_BADGET_NAME;
        text_percent_badget_name.text = string.Format("{0:P1}", prob);
        image_percent_badget_name.value = prob;

        //monster-skin
        prob = lootCTL.prob_MONSTER_SKIN;
        text_percent_monster_skin.text = string.Format("{0:P1}", prob);
        image_percent_monster_skin.value = prob;

        //monsterbook-story
        prob = lootCTL.prob_MONSTERBOOK_STORY;
        text_percent_monbook_text.text = string.Format("{0:P1}", prob);
        image_percent_monbook_text.value = prob;        

        //monsterbook-image
        prob = lootCTL.prob_MONSTERBOOK_IMAGE;
        text_percent_monbook_image.text = string.Format("{0:P1}", prob);
        image_percent_monbook_image.value = prob;        

        //worldstory
        prob = lootCTL.prob_WORLDSTORY;
        text_percent_worldstory.text = string.Format("{0:P1}", prob);
        image_percent_worldstory.value = prob;        

        //gold
        prob = lootCTL.prob_GOLD;
        text_percent_gold.text = string.Format("{0:P1}", prob);
        image_percent_gold.value = prob;        
    }

}
