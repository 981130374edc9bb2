/*
 * Raises background-loading priority, then after half a second asks model_GV to load the scene
 * named in G_LoadTargetScene.
 */
using UnityEngine;


public class loadCTL : MonoBehaviour {
    // Use this for initialization
    private void Start () {
        Application.backgroundLoadingPriority = ThreadPriority.High;

        Invoke("loadTargetScene", 0.5f);
    }

    private void loadTargetScene() {
        model_GV.loadAsyncScene(model_GV.G_LoadTargetScene, 0.5f);
    }
 }
