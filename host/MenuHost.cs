// The host program: it plays Unity's part for the menu scene. It builds the scene from the real classes in src/,
// runs their Awake, Start, Update and OnGUI, takes typed commands and prints what the screen shows.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;

public class MenuHost
{
    public List<MonoBehaviour> components;
    /// <summary>Set once the game quits or a level scene, which this project doesn't hold, is asked for.</summary>
    public bool ended;

    public MenuHost() { Build(); }

    /// <summary>Builds the menu scene with the values set in the editor, then calls Awake on each component, then Start.</summary>
    void Build()
    {
        var menu = new menu_all();
        foreach (var field in typeof(menu_all).GetFields().Where(field => field.FieldType == typeof(Texture)))
            field.SetValue(menu, new Texture { name = field.Name });
        menu.mySkin = new GUISkin { name = "mySkin", customStyles = Enumerable.Range(0, 19).Select(index => new GUIStyle { name = index.ToString() }).ToArray() };
        menu.music = new AudioSource();
        components = new List<MonoBehaviour> { menu, new AdmobInterstitial(), new HeyZap(), new LeadboltAd(), new ChartBoost() };
        CallEach("Awake");
        CallEach("Start");
    }

    void CallEach(string methodName)
    {
        foreach (var component in components)
            component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(component, null);
    }

    void Frame()
    {
        GUI.screen.Clear();
        CallEach("Update");
        CallEach("OnGUI");
        Input.anyKey = false;
        Input.keyDown = KeyCode.None;
        GUI.click = null;
    }

    /// <summary>Runs one command's frames, prints the screen of its last frame, then loads the scene asked for or ends.</summary>
    public void Run(string line)
    {
        var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        switch (words.FirstOrDefault())
        {
            case null:
                Frame();
                break;
            case "click" when words.Length == 3 && float.TryParse(words[1], CultureInfo.InvariantCulture, out var x) && float.TryParse(words[2], CultureInfo.InvariantCulture, out var y):
                Input.anyKey = true;
                Frame();
                GUI.click = (x, y);
                Frame();
                break;
            case "key" when words.Length == 2 && Enum.TryParse(words[1], out KeyCode key):
                Input.keyDown = key;
                Input.anyKey = true;
                Frame();
                break;
            case "modulefailed":
                components.OfType<LeadboltAd>().First().onModuleFailedEvent();
                break;
            default:
                Console.WriteLine("commands: click X Y, key Escape, modulefailed, or an empty line");
                return;
        }
        foreach (var shown in GUI.screen)
            Console.WriteLine("  " + shown);
        Console.WriteLine("music " + (components.OfType<menu_all>().First().music.enabled ? "plays" : "is off") + ", AudioListener.volume " + AudioListener.volume);
        if (Application.quitting)
            ended = true;
        else if (Application.levelAsked is int level)
        {
            Application.levelAsked = null;
            if (level == 0)
            {
                Console.WriteLine("the menu scene loads again");
                Build();
            }
            else
            {
                Console.WriteLine("scene " + level + " is a level scene, which this project doesn't hold: the host ends");
                ended = true;
            }
        }
    }

    static void Main()
    {
        var host = new MenuHost();
        string line;
        while (!host.ended && (line = Console.ReadLine()) != null)
            host.Run(line);
    }
}
