/*
 * Runs the shop tabs and the chest purchase flow. btn_Sheet raises the chosen tab button and
 * switches between the chest panel and the IAP controller. pressChestBtn checks gold and, when
 * there is enough, fills and opens the confirm dialog and stores the chest type and cost.
 * buyChestDone then deducts that stored cost and passes the chest to chestCTL on panelGiveChest.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;
using I2.Loc;

public class shopCTL : MonoBehaviour {
    public Transform[] lvSheetBtns;

    public GameObject panelChest;
    public GameObject panelIAP;

    public ui_panel_fade panelGoldNotEnough;
    public ui_panel_fade panelConfirm;
    public Text text_confirmDialog;

    public AudioClip sndBuyChestConfirm;
    public AudioClip sndBuyChestDone;

    public enum chestType {
        CHESET_LV1, CHESET_LV2, CHESET_LV3, CHESET_GAMBLE
    }

    private chestType currentChestType;
    private int gCurrentCost;

    public ui_panel_fade panelGiveChest;

    public iapManager iapCTL;

    public GameObject btnItemProbability;

    public GameObject objRestorePurchaseBtn;
    public void setupDisplay() {
        sheet_Chest();
    }

    public void sheet_Chest() {
        btn_Sheet(0);
    }

    public void sheet_IAP() {
        btn_Sheet(1);
        objRestorePurchaseBtn.SetActive(false);
    }

    /// <summary>
    /// n indexes lvSheetBtns and also picks the panel: 0 is chests and any other value is IAP.
    /// Every tab returns to its base position before the chosen one is lifted 40 units.
    /// </summary>
    private void btn_Sheet(int n) {
        foreach (Transform t in lvSheetBtns) {
            t.localPosition = Vector3.zero;
        }
        lvSheetBtns[n].localPosition = new Vector2(0, 40);

        if (n == 0) {
            panelChest.SetActive(true);
            panelIAP.SetActive(false);
        }
        else {
            panelChest.SetActive(false);
            // panelIAP is not activated here; showing it is left to iapCTL.
            iapCTL.enableIAPPanel();
        }
    }


    public void pressChestBtn(int cost, string chestName, chestType cType) {
        if (GS.getGold() < cost) {
            panelGoldNotEnough.enabelPanel();
            model_GV.getAM().playSound(sndBuyChestConfirm);
        } else {
            // The localized text carries <gold> and <chest> placeholders, so with cost 300 the
            // <gold> marker becomes 300.
            string msg = ScriptLocalization.Get("MESSAGE_BUY_CHEST_CONFIRM");
            msg = msg.Replace("<gold>", cost.ToString());
            msg = msg.Replace("<chest>", chestName);
            text_confirmDialog.text = msg;
            panelConfirm.enabelPanel();
            model_GV.getAM().playSound(sndBuyChestConfirm);
            currentChestType = cType;
            gCurrentCost = cost;

            if(cType==chestType.CHESET_GAMBLE) {
                btnItemProbability.SetActive(false);
            } else {
                btnItemProbability.SetActive(true);
            }
        }
    }

    public void buyChestDone() {
        model_GV.getAM().playSound(sndBuyChestDone);
        panelGiveChest.enabelPanel();
        panelConfirm.disablePanel();
        // Gold is not checked again here; it depends on the check made when the dialog opened.
        // Without a prior pressChestBtn, the cost is 0 and the type is the default CHESET_LV1.
        GS.addGold(-gCurrentCost);

        if (currentChestType == chestType.CHESET_GAMBLE) {
            panelGiveChest.GetComponent<chestCTL>().displaylootbox();
        }
        else if (currentChestType == chestType.CHESET_LV1) {
            // Each level sets the item count before giveChest: LV1 gives 1 item with index 0, LV2
            // gives 5 with index 1, and LV3 gives 10 with index 2.
            panelGiveChest.GetComponent<chestCTL>().gTotalItemNumber = 1;
            panelGiveChest.GetComponent<chestCTL>().giveChest(0);
        }
        else if (currentChestType == chestType.CHESET_LV2) {
            panelGiveChest.GetComponent<chestCTL>().gTotalItemNumber = 5;
            panelGiveChest.GetComponent<chestCTL>().giveChest(1);
        }
        else if (currentChestType == chestType.CHESET_LV3) {
            panelGiveChest.GetComponent<chestCTL>().gTotalItemNumber = 10;
            panelGiveChest.GetComponent<chestCTL>().giveChest(2);
        }
    }
}
