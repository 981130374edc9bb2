// Stand-in for the Unity engine's loop: scenes registered as code that builds them; Awake, Start and Update sent by
// name; Invoke, coroutines and scene loads stepped in frames of game time.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine;

public static class Host {
    /// <summary>
    /// Game time moves by this fixed step times Time.timeScale each frame, where Unity's deltaTime
    /// follows real elapsed time; run(1) steps 50 frames.
    /// </summary>
    public const float step = 0.02f;
    public static Dictionary<string, Action> scenes = new();
    public static List<GameObject> objects = new();
    public static string sceneName;

    internal static List<(MonoBehaviour target, string method, float at)> invokes = new();
    internal static List<AsyncOperation> loads = new();
    static List<(Component owner, IEnumerator it)> routines = new();
    static Dictionary<IEnumerator, float> waits = new();

    // no objects, nothing saved, game time 0
    public static void reset() {
        objects.ToList().ForEach(destroy);
        invokes.Clear();
        loads.Clear();
        routines.Clear();
        PlayerPrefs.ints.Clear();
        SceneManager.sceneLoaded = null;
        Time.time = 0;
        Time.timeScale = 1;
    }

    public static void run(float seconds) {
        for (int i = (int)Math.Round(seconds / step); i > 0; i--) {
            frame();
        }
    }

    public static void press(KeyCode key) {
        Input.keyDown = key;
        frame();
    }

    public static void click(float x, float y) {
        Input.mousePosition = new Vector3(x, y, 0);
        Input.mouseDown = true;
        frame();
    }

    public static void frame() {
        Time.deltaTime = step * Time.timeScale;
        Time.time += Time.deltaTime;
        objects.ToList().ForEach(wake);
        List<MonoBehaviour> live = objects.Where(g => g.activeInHierarchy).SelectMany(g => g.components).OfType<MonoBehaviour>().Where(m => m.enabled).ToList();
        foreach (MonoBehaviour m in live.Where(m => !m.started)) {
            m.started = true;
            send(m, "Start");
        }
        live.Where(m => m.gameObject.activeInHierarchy).ToList().ForEach(m => send(m, "Update"));
        foreach (var i in invokes.Where(i => i.at <= Time.time).ToList()) {
            invokes.Remove(i);
            send(i.target, i.method);
        }
        foreach (var r in routines.ToList()) {
            bool waiting = r.it.Current is WaitForSeconds && Time.time < waits[r.it] || r.it.Current is AsyncOperation op && !op.isDone;
            if (r.owner == null || r.owner is MonoBehaviour && !r.owner.gameObject.activeInHierarchy || !waiting && !advance(r.it)) {
                routines.Remove(r);
            }
        }
        foreach (AsyncOperation op in loads.ToList()) {
            if (op.progress < 0.9f) {
                // Progress climbs 0.1 a frame and holds at 0.9 until allowSceneActivation,
                // whatever the scene, where Unity's progress follows the real loading; the scene
                // then loads within that frame.
                op.progress = Math.Min(0.9f, op.progress + 0.1f);
            } else if (op.allowSceneActivation) {
                loads.Remove(op);
                (op.progress, op.isDone) = (1, true);
                load(op.sceneName);
            }
        }
        Input.mouseDown = false;
        Input.keyDown = null;
    }

    // the old scene's objects go, but those kept by DontDestroyOnLoad
    internal static void load(string name) {
        objects.Where(g => !g.keptInHierarchy).ToList().ForEach(destroy);
        sceneName = name;
        scenes[name]();
        objects.ToList().ForEach(wake);
        SceneManager.sceneLoaded?.Invoke(new Scene { name = name }, LoadSceneMode.Single);
    }

    internal static void wake(GameObject go) {
        foreach (MonoBehaviour m in go.components.OfType<MonoBehaviour>().Where(m => go.activeInHierarchy && !m.awoken).ToList()) {
            m.awoken = true;
            send(m, "Awake");
        }
    }

    internal static void destroy(GameObject go) {
        objects.Where(g => (object)g.transform.parent == go.transform).ToList().ForEach(destroy);
        go.destroyed = true;
        go.components.ForEach(c => c.destroyed = true);
        objects.Remove(go);
    }

    internal static void startRoutine(Component owner, IEnumerator it) {
        if (advance(it)) {
            routines.Add((owner, it));
        }
    }

    static bool advance(IEnumerator it) {
        bool more = it.MoveNext();
        if (it.Current is WaitForSeconds w) {
            waits[it] = Time.time + w.seconds;
        }
        return more;
    }

    static void send(MonoBehaviour target, string method) {
        if (!target.destroyed) {
            target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(target, null);
        }
    }
}
