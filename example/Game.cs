// The example plays Unity's part and no more: it loads the scenes (Scenes.cs), turns each typed command
// into the mouse or button input Unity would deliver, runs frames of game time and prints the screen.
using System;
using System.Globalization;
using System.Linq;
using TMPro;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Object = UnityEngine.Object;

public static class Game
{
    public static bool Running { get; private set; }

    static Game()
    {
        // Parsing and printing use the invariant culture on every thread, so "wait 0.5" and a fill
        // printed as "0.04" use a dot on any machine.
        CultureInfo.DefaultThreadCurrentCulture = CultureInfo.InvariantCulture;
        // Each LoadScene call, whether from Load or from game code, first clears the old objects
        // and then rebuilds the named scene here.
        SceneManager.sceneLoaded += (scene, mode) => Scenes.Build(scene.name);
        // Application.Quit raises quitting, which ends the read loop in Main.
        Application.quitting += () => Running = false;
    }

    public static void Main()
    {
        Load("MainMenu");
        string line;
        // End of input stops the game just as quit does, because ReadLine then gives null.
        while (Running && (line = Console.ReadLine()) != null)
            Execute(line);
    }

    /// <summary>Loads a scene and runs its first frame, as starting it in Unity does.</summary>
    public static void Load(string scene)
    {
        Running = true;
        SceneManager.LoadScene(scene);
        // One frame of zero wait runs the new objects' Awake and Start before the first command is
        // read.
        Engine.Advance(0);
    }

    /// <summary>Delivers one command; every command but wait takes one frame.</summary>
    public static void Execute(string line)
    {
        var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        // Missing words come out null, so a bare "click" reaches Find with null and only prints a
        // message.
        string command = words.ElementAtOrDefault(0), name = words.ElementAtOrDefault(1);
        float seconds = 0;
        switch (command)
        {
            case "click": Find(name)?.SendMessage("OnMouseDown"); break;
            case "hover": Find(name)?.SendMessage("OnMouseEnter"); break;
            case "leave": Find(name)?.SendMessage("OnMouseExit"); break;
            case "press": Press(name); break;
            // A wait whose number doesn't parse matches no case and falls to default, so it runs
            // no frame; "wait 3" runs 3 / (1/64) = 192 frames.
            case "wait" when float.TryParse(name, CultureInfo.InvariantCulture, out seconds): break;
            case "set": Set(name, words.ElementAtOrDefault(2)); break;
            case "show": Show(); break;
            // Quit returns before the frame step, so no frame runs after it.
            case "quit": Running = false; return;
            default: Console.WriteLine($"unknown command: {line}"); return;
        }
        // Every other command leaves seconds at 0, which Advance runs as exactly one frame.
        Engine.Advance(seconds);
    }

    private static GameObject Find(string name)
    {
        // GameObject.Find skips inactive objects, so the hidden Mortar counts as not on the
        // screen.
        var target = name == null ? null : GameObject.Find(name);
        if (target == null)
            Console.WriteLine($"nothing named {name} on the screen");
        return target;
    }

    private static void Press(string name)
    {
        var target = Find(name);
        var button = target?.GetComponent<Button>();
        // A button that is not interactable never runs its listeners, as a disabled Unity button
        // ignores clicks.
        if (button != null && button.interactable)
            button.onClick.Invoke();
        else if (target != null)
            Console.WriteLine(button == null ? $"{name} is not a button" : $"{name} is locked");
    }

    /// <summary>What a settings toggle or slider bound to a SoundManager setting does.</summary>
    private static void Set(string name, string value)
    {
        // The setting is the public SoundManager property with exactly the typed name, and the
        // typed value is converted to that property's type.
        var sound = Object.FindObjectsOfType<SoundManager>().FirstOrDefault();
        var setting = typeof(SoundManager).GetProperty(name ?? "");
        if (sound == null || setting == null)
        {
            Console.WriteLine($"no setting {name} here");
            return;
        }
        try
        {
            setting.SetValue(sound, Convert.ChangeType(value, setting.PropertyType, CultureInfo.InvariantCulture));
        }
        catch (Exception e) when (e is FormatException || e is InvalidCastException)
        {
            // A missing value reaches ChangeType as null, which for a value type throws
            // InvalidCastException and also lands here.
            Console.WriteLine($"{value} is no value for {name}");
        }
    }

    private static void Show()
    {
        Console.WriteLine($"scene {SceneManager.GetActiveScene().name}");
        // One line per active object: its name, then what each component shows, in the order the
        // components were added; components with nothing to show give null and are left out.
        foreach (var o in Object.FindObjectsOfType<GameObject>())
            Console.WriteLine(string.Join(" ", o.GetComponents<Component>().Select(Describe).Where(d => d != null).Prepend("  " + o.name)));
    }

    /// <summary>
    /// Only what the player would see gives text: fill is printed as "0.##", so 2/50 prints 0.04
    /// and 0.5 stays 0.5; an AudioSource counts only with a clip, an effect only while playing, the
    /// minigame only while running.
    /// </summary>
    private static string Describe(Component c) => c switch
    {
        TMP_Text t => $"\"{t.text}\"",
        Image i => $"fill {i.fillAmount:0.##}",
        SpriteRenderer r => $"sprite {r.sprite?.name}",
        Animator a => ((ANIMATION_STATE)a.GetInteger("condition")).ToString(),
        Button b => b.interactable ? "[button]" : "[locked]",
        AudioSource { clip: not null } s => s.mute ? $"music {s.clip.name} muted" : $"music {s.clip.name} at volume {s.volume}",
        ParticleSystem { isPlaying: true } => "effect playing",
        MinigameStateMachine m when m.CurrentState is MinigameRunningState =>
            $"running: bar {m.minigameSettings.stateData.CurrentProgressBarLevel} x{m.minigameSettings.stateData.CurrentMultiplier}",
        _ => null,
    };
}
