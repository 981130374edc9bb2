/*
 * Pooled particle effect. setupMove places it and emits two particles, and two seconds later it
 * returns to the pool by setting isReady and deactivating; resetUse claims it again.
 */
using UnityEngine;

public class obj_click_effect : MonoBehaviour {
    public bool isReady;

    public void setupMove(Vector3 pos) {
        transform.position = pos;
        transform.GetComponent<ParticleSystem>().Emit(2);
        Invoke("destroyMe", 2f);
    }

    public void destroyMe() {
        returnToPool();
    }

    private void returnToPool() {
        isReady = true;
        gameObject.SetActive(false);
    }

    public void resetUse() {
        isReady = false;
        gameObject.SetActive(true);
    }
}
