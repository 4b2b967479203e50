// The start: a console program doing the engine's part. It registers the scenes (Scenes.cs), loads
// MainManu and runs frames at 60 a second, with one command a line from standard input.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public static class Host
{
    /// <summary>
    /// Runs until standard input ends or Engine.quitting turns true. A failing command prints the
    /// message of its inner exception when it has one, which is the script's own exception when the
    /// reflection call in Engine.Send wraps it, and the loop then reads the next line.
    /// </summary>
    public static void Main()
    {
        Start();
        string line;
        while (!Engine.quitting && (line = Console.ReadLine()) != null)
        {
            try { Command(line); }
            catch (Exception e) { Console.WriteLine("error: " + (e.InnerException ?? e).Message); }
        }
    }

    /// <summary>
    /// Scenes must be registered before Boot, because loading looks the builder up by name and an
    /// unregistered name throws.
    /// </summary>
    public static void Start()
    {
        Scenes.Register();
        Engine.Boot("MainManu");
    }

    // Each input is taken in a frame of its own, as the engine would take it.
    public static void Command(string line)
    {
        // Words are split on spaces with empty entries dropped, so an object path cannot contain a
        // space; a command short of its arguments throws an index error, which Main prints.
        string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0) return;
        switch (words[0])
        {
            case "click": Click(words[1]); break;
            case "down": Trigger(words[1], EventTriggerType.PointerDown); break;
            case "up": Trigger(words[1], EventTriggerType.PointerUp); break;
            // key and touch only set Input for the frame run at the end of this method; Frame
            // clears both afterwards, so each is seen by one frame only.
            case "key": Engine.Key(Enum.Parse<KeyCode>(words[1])); break;
            case "touch": Engine.Touch(new Vector2(Number(words[1]), Number(words[2])), Enum.Parse<TouchPhase>(words[3])); break;
            case "hit": Hit(words[1]); break;
            // wait runs round(seconds × 60) frames, so "wait 0.5" gives 30, and returns without
            // the extra frame; show returns too, so looking at the scene never advances time.
            case "wait": Engine.Run(Number(words[1])); return;
            case "show": Show(); return;
            default: Console.WriteLine("commands: click, down, up, key, touch, hit, wait, show"); return;
        }
        // This frame lets the action take effect: pending Starts, Updates, due Invokes and any
        // scene load the action asked for.
        Engine.Frame();
    }

    /// <summary>
    /// Parsed with the invariant culture, so "0.5" reads the same under any locale.
    /// </summary>
    static float Number(string word) => float.Parse(word, CultureInfo.InvariantCulture);

    /// <summary>
    /// Refuses what a player could not press: the object must be found active along its path and
    /// have an interactable Button, an Image that is not disabled, and no active child Button lying
    /// over it. In PlayGame, Gun1Btn reports being covered by Lock while that child is active.
    /// </summary>
    static void Click(string path)
    {
        Button button = GameObject.Find(path)?.GetComponent<Button>();
        Transform cover = button == null ? null : Enumerable.Range(0, button.transform.childCount).Select(button.transform.GetChild)
            .FirstOrDefault(t => t.gameObject.activeSelf && t.GetComponent<Button>() != null);
        if (button == null) Console.WriteLine("no active button at " + path);
        else if (!button.interactable) Console.WriteLine(path + " is not interactable");
        else if (button.GetComponent<Image>()?.enabled == false) Console.WriteLine(path + " is hidden");
        else if (cover != null) Console.WriteLine(path + " is covered by " + cover.gameObject.name);
        else button.onClick.Invoke();
    }

    /// <summary>
    /// Invokes every entry of the given type; the entries are copied first so that a callback which
    /// edits the triggers does not break the loop.
    /// </summary>
    static void Trigger(string path, EventTriggerType type)
    {
        EventTrigger trigger = GameObject.Find(path)?.GetComponent<EventTrigger>();
        if (trigger == null) Console.WriteLine("no active event trigger at " + path);
        else foreach (EventTrigger.Entry entry in trigger.triggers.Where(e => e.eventID == type).ToList()) entry.callback.Invoke(new BaseEventData());
    }

    // Stands in for physics: the newest bullet in flight strikes the object.
    static void Hit(string path)
    {
        GameObject target = GameObject.Find(path);
        // The bullet is the last object tagged Bullet with a "(Clone)" name in the order All
        // gives, which leaves out the template itself; Instantiate adds its copies to the end of
        // the roots, so among root-level clones the last is the newest.
        GameObject bullet = Engine.All().LastOrDefault(g => g.tag == "Bullet" && g.name.EndsWith("(Clone)"));
        // Only the target's scripts get OnCollisionEnter; the bullet itself gets no message.
        if (target == null) Console.WriteLine("nothing active at " + path);
        else if (bullet == null) Console.WriteLine("no bullet in flight");
        else target.SendMessage("OnCollisionEnter", new Collision { gameObject = bullet });
    }

    // Stands in for the screen: the active objects, indented by depth, with what each shows.
    static void Show()
    {
        Console.WriteLine("scene " + Engine.scene);
        // Only active objects are walked, depth first, so the child of an inactive parent is never
        // listed.
        foreach (GameObject go in Engine.All(true))
        {
            int depth = 0;
            // Depth counts the ancestors; each level indents by two spaces.
            for (Transform t = go.transform.parent; t != null; t = t.parent) depth++;
            // Each part is empty unless its component is there. A sprite's name is shown only when
            // it differs from the object's name, and since Scenes names each sprite after its
            // object, a swapped sprite stands out. Rotation is shown only when its text differs
            // from the all-zero text. Sounds are shown only when they loop and are playing, so
            // music appears but one-shot sounds do not.
            string shown = string.Concat(new object[] {
                go.GetComponent<Text>()?.text is string text ? " \"" + text + "\"" : "",
                go.GetComponent<Button>()?.interactable == false ? " (not interactable)" : "",
                go.GetComponent<Image>() is Image image ? (!image.enabled ? " (hidden)" : image.sprite?.name != go.name ? " [" + image.sprite?.name + "]" : "") : "",
                go.GetComponent<Slider>() is Slider slider ? " slider " + slider.value.ToString("0.00", CultureInfo.InvariantCulture) : "",
                go.GetComponent<Camera>() is Camera camera ? " fov " + camera.fieldOfView : "",
                go.GetComponent<Animator>()?.state is string state ? " playing " + state : "",
                go.transform.localEulerAngles.ToString() is string angles && angles != "(0.00, 0.00, 0.00)" ? " rotation " + angles : "",
                go.GetComponent<CharacterJoint>()?.connectedBody is Rigidbody body ? " joined to " + body.gameObject.name : "",
                Floats(go.GetComponent<MeshRenderer>()?.materials?.Last() ?? go.GetComponent<Skybox>()?.material),
                string.Concat(go.GetComponents<AudioSource>().Where(a => a.isPlaying && a.loop).Select(a => " playing " + a.clip.name)) });
            Console.WriteLine(new string(' ', depth * 2) + go.name + shown);
        }
    }

    /// <summary>
    /// Lists each float property with three decimals, so a liquid set to 0.5 gives " _FillAmount
    /// 0.500"; with no material it gives nothing.
    /// </summary>
    static string Floats(Material material) =>
        material == null ? "" : string.Concat(material.Floats.Select(f => " " + f.Key + " " + f.Value.ToString("0.000", CultureInfo.InvariantCulture)));
}
