// The console host: does what Unity's scenes, prefabs and input devices do. It registers the scenes
// and prefabs built in code, loads scene 0 (Intro), then runs frames and feeds the typed commands.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Host
{
    /// <summary>
    /// With no argument, the data directory is "save", resolved against the current directory.
    /// </summary>
    public static void Main(string[] args) => Run(Console.In, Console.Out, args.Length > 0 ? args[0] : "save");

    /// <summary>
    /// Static, so Run clears it at the start of each run. The quitting handler sets it.
    /// </summary>
    static bool quit;

    public static void Run(TextReader input, TextWriter output, string dataPath)
    {
        Engine.Reset();
        Debug.output = output;
        // GetFullPath turns a relative path into an absolute one. The directory is created before
        // any scene loads.
        Application.persistentDataPath = Path.GetFullPath(dataPath);
        Directory.CreateDirectory(Application.persistentDataPath);
        quit = false;
        // The delegate is kept in a variable so the finally block can unsubscribe this exact
        // handler, even when a scene throws.
        Action onQuit = () => quit = true;
        Application.quitting += onQuit;
        try
        {
            World.Register();
            Engine.LoadScene("Intro");
            string line;
            // quit is tested before reading, so a quit raised by the previous command ends the run
            // without consuming another line. End of input (null) or a "quit" command also ends
            // it.
            while (!quit && (line = input.ReadLine()) != null && Execute(line, output)) { }
        }
        finally
        {
            Application.quitting -= onQuit;
        }
    }

    // Runs one typed command; false on quit.
    public static bool Execute(string line, TextWriter output)
    {
        // Splits into the verb and the rest: "slide MusicSlider 0.3" gives "slide" and
        // "MusicSlider 0.3". A blank line yields no words and is skipped.
        var words = line.Split(' ', 2, StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0) return true;
        if (words[0] == "quit") return false;
        Command(words[0], words.Length > 1 ? words[1] : "", output);
        return true;
    }

    /// <summary>
    /// Parses with the invariant culture, so "0.5" reads the same under any machine locale.
    /// </summary>
    static float Number(string s) => float.Parse(s, CultureInfo.InvariantCulture);

    static void Command(string verb, string arg, TextWriter output)
    {
        // Only axis and slide index args, as a name followed by a number.
        var args = arg.Split(' ');
        switch (verb)
        {
            case "frames":
                // "frames 30" steps 30 frames. A count of zero or less steps none.
                for (int i = int.Parse(arg); i > 0; i--) Engine.Step();
                return;
            case "key":
                // An unknown key name breaks out to the "No key ... here" message.
                if (!Enum.TryParse(arg, out KeyCode key)) break;
                Input.PressKey(key);
                Engine.Step();
                return;
            case "button":
                Input.PressButton(arg);
                Engine.Step();
                return;
            case "axis":
                Input.SetAxis(args[0], Number(args[1]));
                Engine.Step();
                return;
            case "click":
                // The button is looked up by object name. A missing object, or one without a
                // Button, falls through to "No click X here".
                var button = GameObject.Find(arg)?.GetComponent<Button>();
                if (button == null) break;
                // A disabled button is reported, and no frame is advanced.
                if (!button.interactable)
                {
                    output.WriteLine("Button " + arg + " is not interactable");
                    return;
                }
                Handle(button.onClick.Invoke);
                Engine.Step();
                return;
            case "slide":
                var slider = GameObject.Find(args[0])?.GetComponent<Slider>();
                if (slider == null) break;
                // The listeners are invoked here with the new value. For example, "slide
                // EffectsSlider 0.25" sets 0.25 and then runs the effects volume controller.
                slider.value = Number(args[1]);
                Handle(() => slider.onValueChanged.Invoke(slider.value));
                Engine.Step();
                return;
            case "show":
                Show(output);
                return;
        }
        // Trim drops the trailing space when arg is empty, so "foo" prints "No foo here".
        output.WriteLine("No " + (verb + " " + arg).Trim() + " here");
    }

    // An exception in a UI handler is logged and play goes on, as in Unity.
    static void Handle(Action handler)
    {
        try { handler(); }
        catch (Exception e) { Debug.LogError(e); }
    }

    static void Show(TextWriter output)
    {
        output.WriteLine($"scene {SceneManager.GetActiveScene().name}  timeScale {Time.timeScale}  selected {EventSystem.current?.currentSelectedGameObject?.name}");
        foreach (var label in GUI.labels) output.WriteLine("label: " + label);
        // Walks a snapshot of the roots taken by ToList.
        foreach (var root in Engine.roots.ToList()) Show(root, "", output);
    }

    static void Show(GameObject go, string indent, TextWriter output)
    {
        // Returning before recursing skips an inactive object together with its whole subtree.
        if (!go.activeInHierarchy) return;
        var line = indent + go.name + " " + go.transform.position;
        // Each known component adds one segment, and other kinds add nothing. Volumes and alphas
        // print with at most two decimals, so 0.7 prints as "0.7" and 1 as "1".
        foreach (var c in go.GetComponents<Component>())
            line += c switch
            {
                Text t => $" Text \"{t.text}\"",
                Slider s => $" Slider {s.value}",
                Button b => b.interactable ? " Button" : " Button(disabled)",
                AudioSource a => $" Audio {a.clip?.name} {(a.isPlaying ? "playing" : "stopped")} vol {a.volume:0.##}" + (a.lastOneShot ? $" shot {a.lastOneShot.name} {a.lastOneShotVolume:0.##}" : ""),
                SpriteRenderer r => $" Sprite {r.sprite?.name} order {r.sortingOrder}" + (r.enabled ? "" : " hidden"),
                MeshRenderer m => (m.enabled ? " Mesh" : " Mesh hidden") + (m.material.HasProperty("_Color") ? $" alpha {m.material.GetColor("_Color").a:0.##}" : ""),
                Animator a => $" Animator {a.lastTrigger} " + string.Join(",", a.parameters.Select(p => p.Key + "=" + p.Value)),
                _ => ""
            };
        // TrimEnd drops trailing blanks, such as the one left by an Animator with no parameters.
        output.WriteLine(line.TrimEnd());
        // Children print two spaces deeper than their parent.
        for (int i = 0; i < go.transform.childCount; i++) Show(go.transform.GetChild(i).gameObject, indent + "  ", output);
    }
}
