/*
 * Keeps one persistent loading overlay that fades in, animates a slime and a progress bar while a
 * scene loads asynchronously, and hides when the new scene reports loaded. The first instance
 * registers in model_GV.loadingCTL and survives scene changes, and later copies destroy
 * themselves. bIsLoadingScene blocks a second load until sceneLoaded clears it.
 */
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class obj_loading_screen : MonoBehaviour {
    private bool bIsLoadingScene;

    public CanvasGroup myCanvas;

    public Transform loadingSlime;
    public Transform slimeTarget;
    public Transform slimeOriginal;
    public Slider loadingbar;

    public Transform myImg;
    private void Awake() {
        if(model_GV.loadingCTL== null) {
            model_GV.loadingCTL = this;
            DontDestroyOnLoad(gameObject);

            fadeComplete();

        } else {
            DestroyObject(this.gameObject);
        }

        SceneManager.sceneLoaded += OnLevelFinishedLoading;
    }

    public void loadAsyncScene(string sceneName, float delayTime) {
        if (bIsLoadingScene) {
            return;
        }

        myCanvas.alpha = 0;
        gameObject.SetActive(true);
        myCanvas.DOFade(1, 0.25f);

        bIsLoadingScene = true;
        loadingSlime.position = slimeOriginal.position;
        loadingbar.value = 0;
        StartCoroutine(doLoadAsyncScene(sceneName, delayTime));
    }

    IEnumerator doLoadAsyncScene(string sceneName, float delayTime) {
        yield return new WaitForSeconds(0.3f); // needs to wait one or two frame
        float displayDelayTime = delayTime;
        AsyncOperation AO = SceneManager.LoadSceneAsync(sceneName);
        // With activation held back, progress stops at 0.9 until allowSceneActivation is set,
        // which is why the loop waits for 0.9.
        AO.allowSceneActivation = false;

        while (AO.progress < 0.9f) {
            // The animation is paced by frames, not by real load progress, because each frame
            // removes 0.1 from the remaining time. With delayTime 0.5, t runs 0.2, 0.4, 0.6, 0.8
            // and reaches 1 on the fifth frame. Lerp clamps t, so any later frames hold the end
            // position.
            displayDelayTime -= 0.1f;

            float xPos = Mathf.Lerp(slimeOriginal.position.x, slimeTarget.position.x, 1 - displayDelayTime / delayTime);
            loadingSlime.position = new Vector2(xPos, loadingSlime.position.y);

            loadingbar.value = Mathf.Lerp(0, 1, 1-displayDelayTime /delayTime);

            yield return null;
        }

        // Snaps to the end position when loading finishes before the animation does.
        loadingSlime.position = new Vector2(slimeTarget.position.x, loadingSlime.position.y);

        loadingbar.value = 1;
        AO.allowSceneActivation = true;
    }

    void OnLevelFinishedLoading(Scene scene, LoadSceneMode mode) {
        if (bIsLoadingScene) {
            bIsLoadingScene = false;
            gameObject.SetActive(false);
        }
    }

    private void fadeComplete() {
        bIsLoadingScene = false;
        gameObject.SetActive(false);
    }
}
