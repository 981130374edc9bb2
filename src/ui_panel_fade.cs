/*
 * Shows a panel by fading its CanvasGroup from 0 to 1 over a quarter second; hiding is instant.
 */
using DG.Tweening;
using UnityEngine;

public class ui_panel_fade : MonoBehaviour {
    public CanvasGroup myCanvas;

    public void enabelPanel() {
        myCanvas.alpha = 0;
        gameObject.SetActive(true);
        myCanvas.DOFade(1, 0.25f);
    }

    public void disablePanel() {
        gameObject.SetActive(false);
    }
}
