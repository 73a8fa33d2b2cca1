/*
 * Drives the game from standard input. Start reads the preferences file, registers the two scene
 * builders and loads "Play". Each input line then goes to Run, which acts on the open scene and
 * advances one or more frames. Commands reach objects by name paths through Find, which walks down
 * from a root in Engine.Objects through the transform children and gives null for anything not
 * active in the hierarchy. A failing command is printed and the loop goes on. End of input, or a
 * line that is just "quit", ends the loop; Engine.Quit then sends OnApplicationQuit and writes the
 * preferences.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

/// <summary>
/// Plays the engine's part: starts in "Play", runs the frames and passes on the commands typed,
/// one a line, with a frame after each.
/// </summary>
public static class Player
{
    public static void Main()
    {
        Start("PlayerPrefs.txt");
        for (string line; (line = Console.ReadLine()) != null;)
        {
            try { Run(line); }
            catch (Exception e) { Console.WriteLine("error: " + e.Message); }
            // Run has already called Engine.Quit for "quit", so Main returns here instead of
            // reaching the second Quit below.
            if (line.Trim() == "quit") return;
        }
        Engine.Quit();
    }

    /// <summary>Reads the saved preferences from a file and opens the menu.</summary>
    public static void Start(string prefs)
    {
        PlayerPrefs.Open(prefs);
        Engine.Scenes["Play"] = Scenes.Play;
        Engine.Scenes["Game"] = Scenes.Game;
        Application.LoadLevel("Play");
        // This one frame builds the level that LoadLevel asked for and gives its scripts Awake and
        // Start before the first command.
        Engine.Frame();
    }

    public static void Run(string line)
    {
        // The split happens at the first space only, so "type Ann Lee" gives the command "type"
        // and the text "Ann Lee"; rest is empty when there is no space.
        var words = line.Trim().Split(' ', 2);
        var rest = words.Length > 1 ? words[1] : "";
        int frames = 1;
        switch (words[0])
        {
            case "click": Click(Find(rest)); break;
            case "hover": Find(rest)?.GetComponent<IPointerEnterHandler>()?.OnPointerEnter(new PointerEventData()); break;
            case "leave": Find(rest)?.GetComponent<IPointerExitHandler>()?.OnPointerExit(new PointerEventData()); break;
            case "type": GameObject.Find("InputField").GetComponent<InputField>().text = rest; break;
            case "press": Point(rest); Input.SetButton(true); break;
            case "move": Point(rest); break;
            case "release": Input.SetButton(false); break;
            // "wait N" only runs N frames; "wait 0" runs none, and text that is not a number
            // throws, which Main prints.
            case "wait": frames = int.Parse(rest); break;
            case "show": Show(); break;
            // Returning here skips the frame loop, so no frame runs after a quit.
            case "quit": Engine.Quit(); return;
            default: Console.WriteLine("commands: click, hover, leave PATH; type TEXT; press, move X Y; release; wait N; show; quit"); break;
        }
        for (int i = 0; i < frames; i++) Engine.Frame();
    }

    /// <summary>The object at a name path from a root, such as InPlant1/Field/3, if it is shown.</summary>
    public static GameObject Find(string path)
    {
        var names = path.Split('/');
        // The first name must be a root object; each later name picks a child of the one before.
        // For "InPlant1/Field/3" that is root InPlant1, its child Field, then Field's child "3".
        // Once a name misses, found stays null.
        var found = Engine.Objects.FirstOrDefault(o => o.transform.parent == null && o.name == names[0])?.transform;
        foreach (var name in names.Skip(1))
            found = found?.Cast<Transform>().FirstOrDefault(c => c.name == name);
        // A missing or hidden object prints a note and gives null, which Click and the hover
        // commands pass over through their ?. calls.
        if (found != null && found.gameObject.activeInHierarchy) return found.gameObject;
        Console.WriteLine(path + " is not shown");
        return null;
    }

    static void Click(GameObject target)
    {
        var button = target?.GetComponent<Button>();
        if (button != null) button.onClick();
        // OnMouseDown and then OnMouseUp reach every MonoBehaviour on the target within the same
        // command, before any frame runs.
        target?.SendMessage("OnMouseDown");
        target?.SendMessage("OnMouseUp");
    }

    static void Point(string xy)
    {
        // "10 10" gives (10, 10, 0); fewer than two numbers throws.
        var n = xy.Split(' ').Select(float.Parse).ToArray();
        Input.mousePosition = new Vector3(n[0], n[1]);
    }

    /// <summary>
    /// Joins names from the root down, so Field under InPlant1 prints as InPlant1/Field.
    /// </summary>
    static string Path(Transform t) => t.parent == null ? t.name : Path(t.parent) + "/" + t.name;

    /// <summary>Prints each shown object's sprite, colour and text, the cursor, the camera and the sound.</summary>
    static void Show()
    {
        foreach (var o in Engine.Objects.Where(o => o.activeInHierarchy))
        {
            var r = o.GetComponent<SpriteRenderer>();
            // The first of these components that is present supplies the text, even when that text
            // is empty.
            var text = o.GetComponent<Text>()?.text ?? o.GetComponent<TextMesh>()?.text ?? o.GetComponent<InputField>()?.text;
            var seen = new[] {
                r != null && r.enabled ? r.sprite?.name : null,
                r != null && r.enabled && r.color != Color.white ? r.color.ToString() : null,
                o.GetComponent<Image>()?.sprite?.name,
                o.GetComponent<Button>() != null ? "button" : null,
                string.IsNullOrEmpty(text) ? null : "\"" + text.Replace("\n", "\\n").Replace("\t", "\\t") + "\"" }.Where(s => s != null).ToArray();
            // Tabs and newlines were escaped above, so each object stays on one line; an object
            // that shows nothing is not printed.
            if (seen.Length > 0) Console.WriteLine(Path(o.transform) + ": " + string.Join(" ", seen));
        }
        var camera = GameObject.Find("Main Camera");
        // GUI.drawn is the texture drawn last, which is the cursor after a frame's OnGUI.
        if (camera != null) Console.WriteLine("camera: " + camera.transform.position + "  cursor: " + GUI.drawn?.name);
        Console.WriteLine("sound: " + (AudioListener.pause ? "paused" : "on"));
    }
}
