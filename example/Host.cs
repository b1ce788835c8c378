/*
 * Builds the game's scene and drives PlayerLoop in fixed 0.1 s steps, standing in for a player.
 * The scene's builder is registered under GameScene.Name, then that scene is requested. Run sends
 * each typed command to an action that finds the first matching component among the active objects
 * under PlayerLoop.Roots and changes it. Each action then calls Play, which keeps stepping while
 * PlayerLoop.Busy holds. Success answers null, so the caller prints Screen, an indented text view
 * of the active tree.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

// Plays the host's part: loads the game's scene, runs the player loop and takes a player's commands.
public class Host
{
    public const float Frame = 0.1f;
    private const int MaxFrames = 600;

    public static Host Start()
    {
        // The builder must be registered before LoadScene, because the scene is built by looking
        // its builder up under this name.
        SceneManager.AddScene(GameScene.Name, GameScene.Build);
        SceneManager.LoadScene(GameScene.Name);
        var host = new Host();
        host.Play();
        return host;
    }

    // One frame, then on until the waits in flight are over (at most a minute of play).
    public void Play()
    {
        // This first step always runs, so at least one frame passes after every action even when
        // nothing is busy.
        PlayerLoop.Step(Frame);
        // At 0.1 s a frame, 600 frames caps the extra play at 60 s; the loop stops sooner once
        // Busy turns false.
        for (int i = 0; i < MaxFrames && PlayerLoop.Busy; i++)
        {
            PlayerLoop.Step(Frame);
        }
    }

    // Runs one typed command; answers a message when it is refused, else null.
    public string Run(string line)
    {
        // Splitting into at most two parts keeps the argument whole, so "type hello world" gives
        // the command "type" and the argument "hello world". Command names are matched
        // case-sensitively, and an unknown one gets the help line.
        string[] parts = line.Trim().Split(' ', 2);
        string argument = parts.Length > 1 ? parts[1] : string.Empty;
        switch (parts[0])
        {
            case "click":
                return Click(argument);
            case "type":
                return Type(argument);
            case "key":
                return Key(argument);
            case "toggle":
                return Toggle(argument);
            case "wait":
                // The invariant culture makes "1.5" parse the same whatever the machine's locale.
                return float.TryParse(argument, NumberStyles.Float, CultureInfo.InvariantCulture, out float seconds) ? Wait(seconds) : "wait takes a number of seconds.";
            case "quit":
                Application.Quit();
                return null;
            default:
                return "Commands: click NAME, type TEXT, key Return, toggle NAME, wait SECONDS, quit.";
        }
    }

    public string Click(string name)
    {
        Button button = Find<Button>(name);
        if (button == null)
        {
            return "No button '" + name + "' on the screen.";
        }
        // The listeners run inside Invoke, then Play lets anything they started finish.
        button.onClick.Invoke();
        Play();
        return null;
    }

    public string Type(string text)
    {
        // A null name takes the first active input field whatever it is called. The text is
        // appended rather than replaced, so repeated type commands build up.
        InputField field = Find<InputField>(null);
        if (field == null)
        {
            return "No input field on the screen.";
        }
        field.text += text;
        Play();
        return null;
    }

    public string Key(string key)
    {
        // Enum.TryParse is case-sensitive here, so "Return" is accepted and "return" is refused.
        if (!Enum.TryParse(key, out KeyCode code))
        {
            return "Unknown key '" + key + "'.";
        }
        // The key is held for exactly one step, so scripts that poll Input.GetKey during that
        // frame see it down. It is released before Play.
        Input.SetKey(code, true);
        PlayerLoop.Step(Frame);
        Input.SetKey(code, false);
        Play();
        return null;
    }

    public string Toggle(string name)
    {
        Toggle toggle = Find<Toggle>(name);
        if (toggle == null)
        {
            return "No toggle '" + name + "' on the screen.";
        }
        // Only the stored state is flipped. No handler is invoked.
        toggle.isOn = !toggle.isOn;
        Play();
        return null;
    }

    public string Wait(float seconds)
    {
        // The end time is fixed once. The 1e-6 tolerance stops rounding in the summed frame times
        // from adding a step at an exact multiple of Frame. A zero or negative wait steps nothing.
        // Play is not called afterwards.
        for (double end = PlayerLoop.Time + seconds - 1e-6; PlayerLoop.Time < end;)
        {
            PlayerLoop.Step(Frame);
        }
        return null;
    }

    // The first active object with that name (any name when null) holding a T.
    public T Find<T>(string name)
    {
        // Active yields objects depth first, parent before children, so the first match in that
        // order wins.
        return PlayerLoop.Roots.SelectMany(Active).Where(go => name == null || go.name == name)
            .Select(go => go.GetComponent<T>()).FirstOrDefault(c => c != null);
    }

    private static IEnumerable<GameObject> Active(GameObject go)
    {
        // An inactive object hides its whole subtree, even children that are active themselves.
        return go.activeInHierarchy ? new[] { go }.Concat(PlayerLoop.Children(go).SelectMany(Active)) : Enumerable.Empty<GameObject>();
    }

    // What a player sees: the active panels with their texts, input field, toggles and buttons.
    public string Screen()
    {
        var screen = new StringBuilder();
        foreach (GameObject root in PlayerLoop.Roots)
        {
            Render(root, 0, screen);
        }
        return screen.ToString();
    }

    private static void Render(GameObject go, int depth, StringBuilder screen)
    {
        if (!go.activeInHierarchy)
        {
            return;
        }
        string line = Describe(go);
        // Skip(1) drops the object itself. A plain container is printed as [name] only when some
        // active descendant has a description, so empty branches are left out.
        if (line != null || Active(go).Skip(1).Any(c => Describe(c) != null))
        {
            screen.Append(' ', depth * 2).AppendLine(line ?? "[" + go.name + "]");
        }
        foreach (GameObject child in PlayerLoop.Children(go))
        {
            Render(child, depth + 1, screen);
        }
    }

    private static string Describe(GameObject go)
    {
        // The Text is read first because toggles and buttons use the label on their own object.
        // For example, a button named Start with the text "Go" prints "<Start> Go". The checks go
        // input field, toggle, button, then text.
        string text = go.GetComponent<Text>()?.text;
        if (go.GetComponent<InputField>() is InputField field)
        {
            return go.name + ": [" + field.text + "]";
        }
        if (go.GetComponent<Toggle>() is Toggle toggle)
        {
            return (toggle.isOn ? "[x] " : "[ ] ") + go.name + ": " + text;
        }
        if (go.GetComponent<Button>() != null)
        {
            return "<" + go.name + "> " + text;
        }
        return text != null ? go.name + ": " + text : null;
    }
}
