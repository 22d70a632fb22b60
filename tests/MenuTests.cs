/*
 * Tests the main-menu buttons: the first-run defaults Start saves, selection and sound on hover,
 * and the level, saved flags and loading window each button gives. It also covers the web pages of
 * Rating and MoreGames and the back key. A static lock stops mouse clicks once a press has loaded
 * a level, until Start runs again. On Android, touches act in place of the mouse.
 */
using UnityEngine;
using Xunit;

public class MenuTests : SceneTest
{
    [Fact]
    public void Start_sets_the_first_run_defaults_only_once()
    {
        // Start clears the static lock that a press set.
        mainmenu.is_btn_press = true;
        Menu(Status.Back).Start();
        Assert.False(mainmenu.is_btn_press);
        Assert.Equal(1, PlayerPrefs.GetInt("is_match_start"));
        // First-run defaults: player flag 0, opponent flag 2, sound 1.
        Assert.Equal(new[] { 0, 2, 1 }, new[] { PlayerPrefs.GetInt("flag_player_no"), PlayerPrefs.GetInt("flag_oplayer_no"), PlayerPrefs.GetInt("sound") });

        // Changed values survive a second Start, so the defaults are written once and not on every
        // Start.
        PlayerPrefs.SetInt("flag_player_no", 5);
        PlayerPrefs.SetInt("sound", 0);
        Menu(Status.Back).Start();
        Assert.Equal(5, PlayerPrefs.GetInt("flag_player_no"));
        Assert.Equal(0, PlayerPrefs.GetInt("sound"));
    }

    [Fact]
    public void Mouse_enter_selects_and_plays_the_sound_only_while_sound_is_1()
    {
        var button = Menu(Status.Back);
        button.Start();
        // With sound 0 the button is still selected but plays nothing.
        PlayerPrefs.SetInt("sound", 0);
        button.OnMouseEnter();
        Assert.Same(Selected, button.guiTexture.texture);
        Assert.False(Printed("plays"));
        PlayerPrefs.SetInt("sound", 1);
        button.OnMouseEnter();
        Assert.True(Printed("plays click"));
        button.OnMouseExit();
        Assert.Same(Normal, button.guiTexture.texture);
    }

    /// <summary>
    /// Rows are the button, the level, and the expected is_Quickmatch and is_match_start: -1 means
    /// the button left is_Quickmatch untouched, and only the three match-bound buttons set
    /// is_match_start to 1.
    /// </summary>
    [Theory]
    [InlineData(Status.Quick_Match, "Quickplay", 1, 0)]
    [InlineData(Status.Play_quick_match, "Football_Match 2", 1, 1)]
    [InlineData(Status.Tournament, "tounament_1", 0, 1)]
    [InlineData(Status.Play_tounament, "tounament_2", 0, 1)]
    [InlineData(Status.New_tounament, "shop_football", -1, 0)]
    [InlineData(Status.Setting, "setting", -1, 0)]
    [InlineData(Status.Back, "mainmenu", -1, 0)]
    public void Buttons_show_the_loading_window_and_load_their_scene(Status btn, string level, int quick, int matchStart)
    {
        var button = Menu(btn);
        button.Start();
        PlayerPrefs.SetInt("is_Quickmatch", -1);
        PlayerPrefs.SetInt("is_match_start", 0);
        // A set tournament team is saved only for the row that expects tounament_2.
        PlayerPrefs.SetInt("is_tounament_team_set", level == "tounament_2" ? 1 : 0);
        Click(button);
        Assert.True(Loading.active);
        Assert.Equal(level, Application.loadedLevelName);
        Assert.Equal(quick, PlayerPrefs.GetInt("is_Quickmatch"));
        Assert.Equal(matchStart, PlayerPrefs.GetInt("is_match_start"));
    }

    [Fact]
    public void Rating_and_MoreGames_open_their_pages_and_the_back_key_quits_through_Rating_alone()
    {
        var rating = Menu(Status.Rating);
        var moreGames = Menu(Status.MoreGames, 100);
        Click(moreGames);
        Assert.Contains("developer?id=", Application.openedURL);
        // The back key does nothing on MoreGames and quits only through Rating, loading no level.
        EscapeFrame(moreGames);
        Assert.False(Printed("quit"));
        Click(rating);
        Assert.Contains("details?id=", Application.openedURL);
        EscapeFrame(rating);
        Assert.True(Printed("quit"));
        Assert.Null(Application.loadedLevelName);
    }

    [Fact]
    public void After_Helps_the_menu_answers_clicks_again()
    {
        var helps = Menu(Status.Helps);
        var back = Menu(Status.Back, 100);
        helps.Start();
        back.Start();
        Click(helps);
        Assert.True(Help.active);
        Click(back);
        Assert.Equal("mainmenu", Application.loadedLevelName);
    }

    /// <summary>
    /// After Quick_Match loads its level, a click on Back does nothing until Back's Start runs, as
    /// it would in the reloaded scene.
    /// </summary>
    [Fact]
    public void A_press_that_leaves_the_screen_locks_mouse_clicks_until_the_next_Start()
    {
        var quick = Menu(Status.Quick_Match);
        var back = Menu(Status.Back, 100);
        quick.Start();
        Click(quick);
        Click(back);
        Assert.Equal("Quickplay", Application.loadedLevelName);
        back.Start();
        Click(back);
        Assert.Equal("mainmenu", Application.loadedLevelName);
    }

    [Fact]
    public void On_Android_touches_drive_the_buttons_and_the_mouse_does_nothing()
    {
        Application.platform = RuntimePlatform.Android;
        var back = Menu(Status.Back);
        var setting = Menu(Status.Setting, 100);
        back.Start();
        Click(back);
        // On Android the mouse neither selects nor loads.
        Assert.Null(back.guiTexture.texture);
        Assert.Null(Application.loadedLevelName);

        // A touch beginning at x 10 selects only back; when it ends, both buttons show their
        // normal texture and back loads mainmenu.
        TouchFrame(TouchPhase.Began, 10, back, setting);
        Assert.Same(Selected, back.guiTexture.texture);
        Assert.Null(setting.guiTexture.texture);
        TouchFrame(TouchPhase.Ended, 10, back, setting);
        Assert.Same(Normal, back.guiTexture.texture);
        Assert.Same(Normal, setting.guiTexture.texture);
        Assert.Equal("mainmenu", Application.loadedLevelName);
    }
}
