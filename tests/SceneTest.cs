using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The scripts share static state (PlayerPrefs, their static fields), so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Builds the GameObjects as a scene would hold them, and delivers what the engine would.
public abstract class SceneTest
{
    readonly StringWriter output = new StringWriter();
    protected static readonly Texture2D[] Flags = Enumerable.Range(0, 21).Select(i => new Texture2D { name = "flag " + i }).ToArray();
    protected readonly Texture2D Normal = new Texture2D { name = "normal" }, Selected = new Texture2D { name = "selected" };
    protected readonly GameObject Loading = Window("Loading"), Help = Window("Help");

    protected SceneTest()
    {
        Console.SetOut(output);
        PlayerPrefs.DeleteAll();
        Application.platform = RuntimePlatform.WindowsPlayer;
        Application.loadedLevelName = null;
        Application.openedURL = null;
        Time.timeScale = 1;
        AudioListener.volume = 1;
    }

    protected bool Printed(string text) { return output.ToString().Contains(text); }

    protected static GameObject Window(string name)
    {
        var window = new GameObject(name);
        window.active = false;
        return window;
    }

    // A button at x, 100 wide: its GUITexture, its AudioSource and the script T.
    protected static T Button<T>(float x) where T : MonoBehaviour, new()
    {
        var button = new GameObject(typeof(T).Name + x);
        button.AddComponent<GUITexture>().pixelInset = new Rect(x, 0, 100, 50);
        button.AddComponent<AudioSource>();
        return button.AddComponent<T>();
    }

    protected mainmenu Menu(Status btn, float x = 0)
    {
        var script = Button<mainmenu>(x);
        script.btn = btn;
        script.normal_texture = Normal;
        script.selectr_texture = Selected;
        script.btn_sound = new AudioClip { name = "click" };
        script.Loaing_window = Loading;
        script.Help_window = Help;
        return script;
    }

    protected static void Click(Component button)
    {
        button.gameObject.SendMessage("OnMouseEnter");
        button.gameObject.SendMessage("OnMouseUp");
        button.gameObject.SendMessage("OnMouseExit");
    }

    // One frame of Update on each script, with one touch at x.
    protected static void TouchFrame(TouchPhase phase, float x, params Component[] scripts)
    {
        Input.touches = new[] { new Touch { phase = phase, position = new Vector2(x, 10) } };
        foreach (Component script in scripts) script.gameObject.SendMessage("Update");
        Input.touches = new Touch[0];
    }

    // One frame of Update on each script, with the back key down.
    protected static void EscapeFrame(params Component[] scripts)
    {
        Input.keysDown = new[] { KeyCode.Escape };
        foreach (Component script in scripts) script.gameObject.SendMessage("Update");
        Input.keysDown = new KeyCode[0];
    }
}
