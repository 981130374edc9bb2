/*
 * Builds each scene's objects in code: Host.load clears the old scene, runs the builder that
 * register mapped to the name, and wakes the new objects only after the builder returns. Builders
 * give each component its own GameObject and set the fields that must point at particular objects.
 * Only then do they call wire, which fills the public fields still null with placeholders, so
 * hand-set fields are kept. Program uses find to reach the components that commands name.
 */
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;

// The game's scenes, built in code as the editor wires them: the components, their public fields, and a blank
// placeholder, named as the field, for each piece of art, sound and UI that a field holds.
public static class Scenes {
    public static void register() {
        Host.scenes["Logo"] = logo;
        Host.scenes[model_GV.Scene_Loading] = () => add<loadCTL>("loadCTL");
        Host.scenes[model_GV.Scene_Title] = title;
        // These scenes build nothing, so loading one leaves only the objects kept through
        // DontDestroyOnLoad.
        Host.scenes[model_GV.Scene_PvE] = () => { };
        Host.scenes[model_GV.Scene_Guide] = () => { };
        Host.scenes["SlimeTest"] = slimeTest;
    }

    // a live component of that type, shown or hidden
    public static Component find(Type type) => Host.objects.SelectMany(g => g.components).First(type.IsInstanceOfType);
    public static T find<T>() where T : Component => (T)find(typeof(T));

    static void logo() {
        logoCTL logo = wire(add<logoCTL>("logoCTL"));
        // A placeholder holds only its field's component, so the myAM object needs its AudioSource
        // added here.
        logo.myAM.gameObject.AddComponent<AudioSource>();
        foreach (AudioSource s in new[] { logo.sound_key, logo.sound_appear }) {
            s.enabled = false;
            s.clip = new AudioClip { name = s.gameObject.name };
        }
        foreach (GameObject go in new[] { logo.obj_key, logo.obj_fade, logo.obj_language }) {
            go.SetActive(false);
        }

        obj_loading_screen screen = add<obj_loading_screen>("obj_loading_screen");
        // Set before wire, so the CanvasGroup sits on the screen's own object rather than on a
        // child placeholder.
        screen.myCanvas = screen.gameObject.AddComponent<CanvasGroup>();
        wire(screen);
        screen.slimeOriginal.localPosition = new Vector3(-3, 0, 0);
        screen.slimeTarget.localPosition = new Vector3(3, 0, 0);
    }

    static void title() {
        wire(add<AM_Title>("AM_Title")).gameObject.AddComponent<AudioSource>();
        // One loot object serves both the chest and the chances panel, so both read the same
        // probabilities.
        obj_chest_loot loot = add<obj_chest_loot>("obj_chest_loot");

        shopCTL shop = add<shopCTL>("shopCTL");
        shop.panelGoldNotEnough = panel("panelGoldNotEnough", shop.transform);
        shop.panelConfirm = panel("panelConfirm", shop.transform);
        shop.panelGiveChest = panel("panelGiveChest", shop.transform);
        // Set before wire, so lootCTL stays the shared loot object; wire then gives text_result a
        // child with a Text, and the chest hides along with its panel.
        chestCTL chest = shop.panelGiveChest.gameObject.AddComponent<chestCTL>();
        chest.lootCTL = loot;
        wire(chest);
        shop.iapCTL = add<iapManager>("panelIAP", shop.transform);
        // panelIAP is the iapManager's own object, so panelIAP and enableIAPPanel act on the same
        // object.
        shop.panelIAP = shop.iapCTL.gameObject;
        wire(shop);

        panel_chest_item_percentage chances = add<panel_chest_item_percentage>("panel_chest_item_percentage");
        chances.lootCTL = loot;
        wire(chances);
        wire(add<panel_test_function>("panel_test_function")).gameObject.SetActive(false);

        GameObject effect = obj("particle_clickEffect", null, false);
        effect.AddComponent<obj_click_effect>().isReady = true;
        effect.AddComponent<ParticleSystem>();
        add<clickEffect>("clickEffect").particle_clickEffectPrefab = effect;
        add<obj_screen_capturer>("obj_screen_capturer");
    }

    static void slimeTest() {
        testGameController game = add<testGameController>("testGameController");
        // prefabs are kept out of the scene under a hidden holder
        Transform prefabs = obj("prefabs", null, false).transform;
        // Two slime prefabs, each with obj_slime and an Animator as its myAnimator, fill
        // slimeArray before wire runs.
        game.slimeArray = new[] { "slime_green", "slime_blue" }.Select(name => {
            obj_slime slime = add<obj_slime>(name, prefabs);
            slime.myAnimator = slime.gameObject.AddComponent<Animator>();
            return slime.gameObject;
        }).ToArray();
        wire(game);
        game.slimeSpawnPoint.localPosition = new Vector3(2, -1, 0);
    }

    static GameObject obj(string name, Transform parent, bool active = true) {
        GameObject go = new GameObject(name) { activeSelf = active };
        go.transform.parent = parent;
        return go;
    }

    static T add<T>(string name, Transform parent = null) where T : Component => obj(name, parent).AddComponent<T>();

    static ui_panel_fade panel(string name, Transform parent) {
        ui_panel_fade panel = add<ui_panel_fade>(name, parent);
        panel.myCanvas = panel.gameObject.AddComponent<CanvasGroup>();
        panel.gameObject.SetActive(false);
        return panel;
    }

    // fills each public field left empty with a placeholder named as the field, two for an array
    static T wire<T>(T c) where T : Component {
        // Only null fields are filled. Value-type fields such as chestCTL.gTotalItemNumber are
        // never null, so they stay at their default, 0.
        foreach (FieldInfo f in c.GetType().GetFields().Where(f => f.GetValue(c) == null)) {
            Type type = f.FieldType.GetElementType() ?? f.FieldType;
            object value = placeholder(type, f.Name, c.transform);
            if (f.FieldType.IsArray) {
                // An array field x becomes two placeholders, named x and x2.
                Array array = Array.CreateInstance(type, 2);
                array.SetValue(value, 0);
                array.SetValue(placeholder(type, f.Name + "2", c.transform), 1);
                value = array;
            }
            f.SetValue(c, value);
        }
        return c;
    }

    static object placeholder(Type type, string name, Transform parent) {
        // An AudioClip is not a component, so it is made bare, with the name and no object.
        if (type == typeof(AudioClip)) {
            return new AudioClip { name = name };
        }
        GameObject go = obj(name, parent);
        // A GameObject field gets the object itself. A component type reuses one the object
        // already has, such as Transform, or else adds one.
        return type == typeof(GameObject) ? go : go.GetComponent(type) ?? go.AddComponent(type);
    }
}
