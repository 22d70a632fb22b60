// The start: does the Unity engine's part for the four scripts, on the stand-in engine of
// stubs/UnityEngine. It builds the screens as the scenes would hold them, with blank textures and
// sounds, starts the menu scene, then reads one command a line from standard input.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

// An "android" first argument switches the platform, and Click then drives buttons by touches
// through Update instead of by mouse messages.
bool android = args.Length > 0 && args[0] == "android";
if (android) Application.platform = RuntimePlatform.Android;
// Maps each button's name to its GameObject: typed command lines are looked up here, and the end
// panel takes its Next and Replay buttons from it.
var buttons = new Dictionary<string, GameObject>();
// The objects of each scene; Start and Update go out by these lists, since there is no frame loop.
var menu = new List<GameObject>();
var match = new List<GameObject>();

GameObject Button(string name, List<GameObject> scene)
{
    var button = new GameObject(name);
    // The count is read before this button is added, so the n-th button spans x from 100(n-1): the
    // first Arrow_ button, next_player, is the eleventh and spans 1000 to 1100, and no two insets
    // overlap.
    button.AddComponent<GUITexture>().pixelInset = new Rect(100 * buttons.Count, 0, 100, 50);
    buttons[name] = button;
    scene.Add(button);
    return button;
}
GameObject Window(string name)
{
    var window = new GameObject(name);
    // Windows begin hidden, and the scripts show them.
    window.active = false;
    return window;
}
Texture2D Blank(string name) => new Texture2D { name = name };
var sound = new AudioClip { name = "button sound" };

GameObject loading = Window("Loading window"), help = Window("Help window");
// One mainmenu button per Status value, each with its own AudioSource; all of them share the
// loading and help windows and one sound.
foreach (Status status in Enum.GetValues<Status>())
{
    var button = Button(status.ToString(), menu);
    button.AddComponent<AudioSource>();
    var script = button.AddComponent<mainmenu>();
    script.btn = status;
    script.normal_texture = Blank(status + " normal");
    script.selectr_texture = Blank(status + " selected");
    script.btn_sound = sound;
    script.Loaing_window = loading;
    script.Help_window = help;
}
// Flags 0 to 20, the range the arrows and the end panel index into.
Texture2D[] flags = Enumerable.Range(0, 21).Select(i => Blank("flag " + i)).ToArray();
// One flag display is shared by all four arrows, so it shows whichever flag was changed last.
var flag = new GameObject("Flag").AddComponent<GUITexture>();
foreach (Arrow_ arrow in Enum.GetValues<Arrow_>())
{
    var script = Button(arrow.ToString(), menu).AddComponent<arrow_football>();
    script.btn = arrow;
    script.PlayerFlagObject = flag;
    script.PlayerFlags = flags;
}

GameObject pauseWindow = Window("Pause window"), pauseButton = new GameObject("Pause button");
GameObject scoreBar = new GameObject("Score bar"), controls = new GameObject("Controls");
GameObject mapCamera = new GameObject("Map camera"), mainCamera = new GameObject("Main camera");
// The pause buttons share the match objects that pausing hides and resuming shows again.
foreach (statuss status in Enum.GetValues<statuss>())
{
    var button = Button(status.ToString(), match);
    button.AddComponent<AudioSource>();
    var script = button.AddComponent<pause>();
    script.btn = status;
    script.normal_texture = Blank(status + " normal");
    script.selectr_texture = Blank(status + " selected");
    script.btn_sound = sound;
    script.window_owned = pauseWindow;
    script.pauseButton = pauseButton;
    script.scoreBar = scoreBar;
    script.controlsFootball = controls;
    script.mapCamera = mapCamera;
    script.mainCamera = mainCamera;
}
// The panel must be built after the statuss loop, because its Next and Replay buttons are looked
// up by name and would throw if they were missing.
var panelObject = new GameObject("End panel");
match.Add(panelObject);
var panel = panelObject.AddComponent<next_haf>();
panel.flag_player = new GameObject("Player flag").AddComponent<GUITexture>();
panel.flag_opponent = new GameObject("Opponent flag").AddComponent<GUITexture>();
panel.flag_texture = flags;
panel.name_flag = Enumerable.Range(0, 21).Select(i => "Team " + i).ToArray();
panel.text_status = new GameObject("Status text").AddComponent<GUIText>();
panel.gameover_window = Window("Game over window");
panel.scoreBar = scoreBar;
panel.controls = controls;
panel.next_btn = buttons["Next"];
panel.replay_btn = buttons["Replay"];

void Send(IEnumerable<GameObject> objects, string message)
{
    foreach (var gameObject in objects) gameObject.SendMessage(message);
}
// One frame of Update on every script, with these touches and keys.
void Frame(Touch[] touches, params KeyCode[] keys)
{
    Input.touches = touches;
    Input.keysDown = keys;
    // Both scenes get Update whatever level is loaded; each script itself decides whether the
    // touch or key concerns it.
    Send(menu.Concat(match), "Update");
    // Touches and keys are cleared, so they last one frame and the next command starts with none.
    Input.touches = new Touch[0];
    Input.keysDown = new KeyCode[0];
}

// On the desktop, the mouse enters, clicks and leaves; on Android, a touch begins and ends on it.
void Click(GameObject button)
{
    if (!android)
    {
        button.SendMessage("OnMouseEnter");
        button.SendMessage("OnMouseUp");
        button.SendMessage("OnMouseExit");
        return;
    }
    // One pixel inside the inset's corner, e.g. (1001, 1) for next_player, which lies inside that
    // button's inset and no other.
    Rect inset = button.GetComponent<GUITexture>().pixelInset;
    var at = new Vector2(inset.x + 1, inset.y + 1);
    // A press takes two frames, Began and then Ended, as the Android tests expect: the first
    // selects the button, the second acts.
    Frame(new[] { new Touch { phase = TouchPhase.Began, position = at } });
    Frame(new[] { new Touch { phase = TouchPhase.Ended, position = at } });
}

Send(menu, "Start");
string line;
while ((line = Console.ReadLine()) != null)
{
    string[] words = line.Split(' ');
    // Cleared before each command, so a level name seen afterwards was loaded by this command.
    Application.loadedLevelName = null;
    if (buttons.TryGetValue(line, out var button))
        Click(button);
    else if (line == "Escape")
        Frame(new Touch[0], KeyCode.Escape);
    else if (words.Length == 3 && words[0] == "set" && int.TryParse(words[2], out int value))
        PlayerPrefs.SetInt(words[1], value);
    else if (line == "end")
    {
        // The same order the match tests use: winner before manage_window.
        panel.winner();
        panel.manage_window();
    }
    else
        Console.WriteLine("commands: a button's name (a Status, Arrow_ or statuss value), Escape, set KEY N, end");

    // All four menu-side levels restart the one menu list, so its scripts run Start again after a
    // load, as they would in a freshly loaded scene.
    string level = Application.loadedLevelName;
    if (level == "mainmenu" || level == "Quickplay" || level == "tounament_1" || level == "tounament_2")
        Send(menu, "Start");
    else if (level == "Football_Match 2")
        Send(match, "Start");
    else if (level != null)
        Console.WriteLine(level + " is a scene this code does not hold");
}
