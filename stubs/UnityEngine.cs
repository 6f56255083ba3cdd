// A plain stand-in for the Unity engine, which is not on these machines and is not rebuilt: just the members
// that src/ calls, plus the few that the host program (host/MenuHost.cs) needs to drive them.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public class MonoBehaviour
    {
        public static void print(object message) { Console.WriteLine(message); }
    }

    public static class Debug
    {
        public static void Log(object message) { Console.WriteLine(message); }
    }

    /// <summary>A plain object with a name, so the screen can say which art or style it shows.</summary>
    public class Object
    {
        public string name;
    }

    public class Texture : Object { }
    public class AudioClip : Object { }
    public class GameObject : Object { }
    public class GUIStyle : Object { }

    public class GUISkin : Object
    {
        public GUIStyle[] customStyles;
    }

    public class AudioSource
    {
        public bool enabled;
    }

    public static class AudioListener
    {
        public static float volume = 1;
    }

    public struct Rect
    {
        public float x, y, width, height;

        public Rect(float x, float y, float width, float height)
        {
            this.x = x; this.y = y; this.width = width; this.height = height;
        }

        public override string ToString()
        {
            return string.Format(CultureInfo.InvariantCulture, "({0:0.##}, {1:0.##}, {2:0.##}, {3:0.##})", x, y, width, height);
        }
    }

    /// <summary>A fixed screen size; the host sets it before the menu is created.</summary>
    public static class Screen
    {
        public static int width = 800;
        public static int height = 480;
    }

    /// <summary>Values kept across runs in a plain text file, one key=value a line, loaded on first use and written by Save.</summary>
    public static class PlayerPrefs
    {
        static string path = "playerprefs.txt";
        static Dictionary<string, string> values;

        /// <summary>The prefs file; setting it drops what was loaded, so the next read loads that file.</summary>
        public static string Path
        {
            get { return path; }
            set { path = value; values = null; }
        }

        static Dictionary<string, string> Values
        {
            get
            {
                if (values == null)
                {
                    values = new Dictionary<string, string>();
                    if (File.Exists(path))
                        foreach (var pair in File.ReadLines(path).Select(line => line.Split('=', 2)).Where(pair => pair.Length == 2))
                            values[pair[0].Trim()] = pair[1].Trim();
                }
                return values;
            }
        }

        public static string GetString(string key) { return Values.TryGetValue(key, out var value) ? value : ""; }

        public static void SetString(string key, string value) { Values[key] = value; }

        public static int GetInt(string key) { return int.TryParse(GetString(key), out var value) ? value : 0; }

        public static void Save() { File.WriteAllLines(path, Values.Select(pair => pair.Key + "=" + pair.Value)); }
    }

    public enum KeyCode { None, Escape }

    /// <summary>The host sets the frame's input and clears it after the frame.</summary>
    public static class Input
    {
        public static bool anyKey;
        public static KeyCode keyDown;

        public static bool GetKeyDown(KeyCode key) { return key != KeyCode.None && key == keyDown; }
    }

    /// <summary>Each draw and button goes on the frame's screen; the frame's click goes to the first button drawn that holds it.</summary>
    public static class GUI
    {
        public static GUISkin skin;
        public static readonly List<string> screen = new List<string>();
        /// <summary>Where the frame's tap is released, in GUI coordinates (origin top left), until a button takes it.</summary>
        public static (float x, float y)? click;

        public static void DrawTexture(Rect position, Texture image)
        {
            screen.Add("texture " + image?.name + " " + position);
        }

        public static bool Button(Rect position, Texture image, GUIStyle style) { return Button(position, image?.name, style); }

        public static bool Button(Rect position, string text, GUIStyle style)
        {
            screen.Add("button " + (string.IsNullOrEmpty(text) ? "" : text + " ") + "[style " + style?.name + "] " + position);
            if (click is not (float x, float y) || x < position.x || y < position.y || x >= position.x + position.width || y >= position.y + position.height)
                return false;
            click = null;
            return true;
        }
    }

    public enum RuntimePlatform { WindowsEditor, Android }

    public static class Application
    {
        public static RuntimePlatform platform = RuntimePlatform.Android;
        /// <summary>The scene asked for by LoadLevel, for the host to load.</summary>
        public static int? levelAsked;
        public static bool quitting;

        public static void OpenURL(string url) { Console.WriteLine("opens the page " + url); }

        public static void Quit()
        {
            Console.WriteLine("the game quits");
            quitting = true;
        }

        public static void LoadLevel(int index)
        {
            Console.WriteLine("scene " + index + " is asked for");
            levelAsked = index;
        }
    }

    /// <summary>Unity's bridge to Android's Java classes: creates the stand-in class of that Java name from stubs/ and calls its methods by name.</summary>
    public class AndroidJavaObject
    {
        readonly object instance;

        public AndroidJavaObject(string className)
        {
            var type = typeof(AndroidJavaObject).Assembly.GetType(className) ?? throw new Exception("no Java class " + className);
            instance = Activator.CreateInstance(type);
        }

        public void Call(string methodName, params object[] args) { Call<object>(methodName, args); }

        public T Call<T>(string methodName, params object[] args)
        {
            return (T)instance.GetType().GetMethod(methodName).Invoke(instance, args);
        }
    }
}
