/*
 * Turns what the player has found into chest odds: each collectible kind weighs its unfound count
 * and gold a fixed weight. All weights are divided by their sum and copied into the prob_ fields.
 */
using UnityEngine;

public class obj_chest_loot : MonoBehaviour {
    public enum ITEM_TYPE {
        /// <summary>
        /// Order matters: index i of ITEM_TOTAL is kind i, and GOLD comes last at index 7, one past
        /// the end of ITEM_TOTAL.
        /// </summary>
        SIGIL_BUTTON, BADGET_ADJ, BADGET_NAME, MONSTER_SKIN, MONSTERBOOK_STORY, MONSTERBOOK_IMAGE, WORLDSTORY, GOLD
    }

    // how many items of each collectible kind the game holds
    public static readonly int[] ITEM_TOTAL = { 24, 40, 40, 16, 30, 30, 20 };
    // gold never runs out
    public const int GOLD_WEIGHT = 60;

    public float prob_SIGIL_BUTTON;
    public float prob_BADGET_ADJ;
    public float prob_BADGET_NAME;
    public float prob_MONSTER_SKIN;
    public float prob_MONSTERBOOK_STORY;
    public float prob_MONSTERBOOK_IMAGE;
    public float prob_WORLDSTORY;
    public float prob_GOLD;

    // each collectible kind weighs as many as the player has not found yet
    public float[] getItemProbability() {
        float[] prob = new float[ITEM_TOTAL.Length + 1];
        float total = GOLD_WEIGHT;
        for (int i = 0; i < ITEM_TOTAL.Length; i++) {
            // With nothing found, the weights sum to 200 plus gold's 60, which is 260. Gold then
            // gets 60/260 ≈ 0.23, and a fully found kind gets 0.
            prob[i] = ITEM_TOTAL[i] - GS.getInt(GS.DB_INT_ITEM_FOUND + (ITEM_TYPE)i);
            total += prob[i];
        }
        prob[(int)ITEM_TYPE.GOLD] = GOLD_WEIGHT;
        for (int i = 0; i < prob.Length; i++) {
            prob[i] /= total;
        }

        prob_SIGIL_BUTTON = prob[0];
        prob_BADGET_ADJ = prob[1];
        prob_BADGET_NAME = prob[2];
        prob_MONSTER_SKIN = prob[3];
        prob_MONSTERBOOK_STORY = prob[4];
        prob_MONSTERBOOK_IMAGE = prob[5];
        prob_WORLDSTORY = prob[6];
        prob_GOLD = prob[7];
        return prob;
    }
}
