/*
 * Rolls chest items from lootCTL's current odds: giveChest rolls gTotalItemNumber times at level
 * lv, and displaylootbox rolls once at level 0. Each roll saves its gain through GS and adds a
 * line to text_result.
 */
using UnityEngine;
using UnityEngine.UI;

// on the give-chest panel
public class chestCTL : MonoBehaviour {
    public obj_chest_loot lootCTL;
    public Text text_result;

    public int gTotalItemNumber;

    public void giveChest(int lv) {
        text_result.text = "";
        for (int i = 0; i < gTotalItemNumber; i++) {
            giveItem(lv);
        }
    }

    public void displaylootbox() {
        text_result.text = "";
        giveItem(0);
    }

    private void giveItem(int lv) {
        float[] prob = lootCTL.getItemProbability();
        float r = Random.value;
        int item = 0;
        // Walks the cumulative odds: with 0.1 then 0.2, r = 0.25 leaves 0.15 after item 0 and
        // stops at item 1. The last item takes any remainder.
        while (item < prob.Length - 1 && r >= prob[item]) {
            r -= prob[item];
            item++;
        }

        if (item == (int)obj_chest_loot.ITEM_TYPE.GOLD) {
            int gold = 10 * (lv + 1);
            GS.addGold(gold);
            text_result.text += gold + " gold\n";
        } else {
            string key = GS.DB_INT_ITEM_FOUND + (obj_chest_loot.ITEM_TYPE)item;
            GS.saveInt(GS.getInt(key) + 1, key);
            text_result.text += (obj_chest_loot.ITEM_TYPE)item + "\n";
        }
    }
}
