/*
 * Sets the invariant culture so typed numbers such as 0.5 parse the same on any machine. Scene
 * builders are registered before the first load, because loading looks each name up in
 * Host.scenes. The scene named by the first argument, or Logo, is loaded first. Each input line,
 * until input ends, is split into words and dispatched: time and input go to Host, call and set
 * reach game code by reflection, and look prints the live state. Any exception prints its message
 * and the loop reads on.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

// The game's start, playing Unity's part: loads a scene, then plays it as typed commands ask, one a line.
CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
Scenes.register();
SceneManager.LoadScene(args.Length > 0 ? args[0] : "Logo");
string line;
while ((line = Console.ReadLine()) != null) {
    // Runs of spaces give no empty words, and a blank line gives none at all, so FirstOrDefault is
    // null and the line is skipped.
    string[] w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
    try {
        switch (w.FirstOrDefault()) {
            case "wait": Host.run(float.Parse(w[1])); break;
            case "click": Host.click(float.Parse(w[1]), float.Parse(w[2])); break;
            case "key": Host.press(Enum.Parse<KeyCode>(w[1])); break;
            case "call": call(w[1].Split('.'), w.Skip(2).ToArray()); break;
            case "set": set(w[1].Split('.'), w[2]); break;
            case "look": look(); break;
            case null: break;
            default: Console.WriteLine("commands: see README"); break;
        }
    } catch (Exception e) {
        // Invoke wraps a called method's exception in a TargetInvocationException, so the inner
        // message is shown; a missing word also ends up here.
        Console.WriteLine("error: " + (e.InnerException ?? e).Message);
    }
}

// what a button or a slider's event does: a public method of a live component of that type, or a static one of GS and model_GV
static void call(string[] target, string[] args) {
    Type type = typeof(GS).Assembly.GetType(target[0]);
    // The first public method with that name and argument count is used, e.g. call GS.addGold 50
    // finds addGold(int).
    MethodInfo method = type.GetMethods().First(m => m.Name == target[1] && m.GetParameters().Length == args.Length);
    object obj = method.IsStatic ? null : Scenes.find(type);
    // Enums parse by name, and Unity object parameters take the value of the component field named
    // by the word. All others convert under the invariant culture.
    object[] values = method.GetParameters().Select((p, i) => p.ParameterType.IsEnum ? Enum.Parse(p.ParameterType, args[i])
        : typeof(UnityEngine.Object).IsAssignableFrom(p.ParameterType) ? type.GetField(args[i]).GetValue(obj)
        : Convert.ChangeType(args[i], p.ParameterType)).ToArray();
    object result = method.Invoke(obj, values);
    if (result != null) {
        Console.WriteLine(result);
    }
}

// moves a Slider or flips a Toggle that the component holds
static void set(string[] target, string value) {
    Type type = typeof(GS).Assembly.GetType(target[0]);
    object field = type.GetField(target[1]).GetValue(Scenes.find(type));
    if (field is Slider slider) {
        slider.value = float.Parse(value);
    } else {
        ((Toggle)field).isOn = bool.Parse(value);
    }
}

static void look() {
    Console.WriteLine("scene " + Host.sceneName + ", gold " + GS.getGold());
    foreach (GameObject go in Host.objects.Where(g => g.activeInHierarchy)) {
        string s = "  " + go.name + " " + go.transform.position;
        foreach (Component c in go.components) {
            s += c switch {
                Text t => " text \"" + t.text?.Replace("\n", "\\n") + "\"",
                Slider sl => " value " + sl.value,
                Toggle tg => " isOn " + tg.isOn,
                CanvasGroup cg => " alpha " + cg.alpha,
                ParticleSystem ps => " particles " + ps.particleCount,
                Animator a when a.values != null => " " + string.Join(" ", a.values.Select(v => v.Key + "=" + v.Value)),
                _ => ""
            };
        }
        Console.WriteLine(s);
    }
}
