/*
 * Spawns a particle burst at each left click while time is not frozen, taking effect objects from
 * a pool parented to this transform. Start fills the pool, and Update takes a ready entry and
 * passes it the click position. Each entry marks itself ready again after its burst.
 */
using System.Collections.Generic;
using UnityEngine;


public class clickEffect : MonoBehaviour {
    public GameObject particle_clickEffectPrefab;

    private List<GameObject> clickEffectPool;

    private void Start() {
        initObjPool();
    }

    // Update is called once per frame
    private void Update () {
        if (Input.GetMouseButtonDown(0) && Time.timeScale!=0) {
            GameObject clickEffectObj = getClickEffectFromPool();

            // The screen point goes to world space through the main camera, then into this
            // transform's local space, and z is dropped on the next line.
            Vector3 localPos = transform.worldToLocalMatrix.MultiplyPoint(Camera.main.ScreenToWorldPoint(Input.mousePosition));
            Vector3 mousePos = new Vector3(localPos.x, localPos.y, 0);

            clickEffectObj.GetComponent<obj_click_effect>().setupMove(mousePos);
        }     
    }

    private void initObjPool() {
        clickEffectPool = new List<GameObject>();

        // Nine entries are created up front. The pool grows in getClickEffectFromPool when none is
        // ready, and it never shrinks.
        for(int i = 0; i < 9; i++) {
            GameObject obj = Instantiate(particle_clickEffectPrefab, transform);
            clickEffectPool.Add(obj);
        }
    }

    public GameObject getClickEffectFromPool() {
        foreach(GameObject obj in clickEffectPool) {
            if(obj.GetComponent<obj_click_effect>().isReady) {
                obj.GetComponent<obj_click_effect>().resetUse();
                return obj;
            }
        }
        //not find, create Obj
        GameObject newObj=Instantiate(particle_clickEffectPrefab, transform);
        clickEffectPool.Add(newObj);
        newObj.GetComponent<obj_click_effect>().resetUse();
        return newObj;
    }
}
