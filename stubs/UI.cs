// Stand-in for Unity's UnityEngine.UI and UnityEngine.SceneManagement, which can't be had here.
using System;

namespace UnityEngine.UI {
    public class Text : Behaviour {
        public string text;
    }

    public class Slider : Behaviour {
        public float value;
    }

    public class Toggle : Behaviour {
        public bool isOn;
    }
}

namespace UnityEngine.SceneManagement {
    public struct Scene {
        public string name;
    }

    public enum LoadSceneMode { Single }

    public static class SceneManager {
        public static Action<Scene, LoadSceneMode> sceneLoaded;

        public static void LoadScene(string sceneName) => Host.load(sceneName);

        // progress stops at 0.9 until allowSceneActivation is true
        public static AsyncOperation LoadSceneAsync(string sceneName) {
            AsyncOperation op = new AsyncOperation { sceneName = sceneName };
            Host.loads.Add(op);
            return op;
        }
    }
}
