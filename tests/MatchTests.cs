/*
 * Tests the match scene: the pause buttons, and the end panel that shows both flags, names the
 * winner and offers Replay or Next. Pause hides the match objects, silences sound and stops time,
 * and Resume undoes this. Every button that loads a level also restores time and volume.
 * Tournament progress is kept in saved values that manage_window moves forward or resets.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MatchTests : SceneTest
{
    readonly GameObject scoreBar = new GameObject("Score bar"), controls = new GameObject("Controls"), mapCamera = new GameObject("Map camera");
    /// <summary>
    /// The window begins hidden while the other match objects begin shown, so each test can see
    /// what pausing changes.
    /// </summary>
    readonly GameObject pauseButton = new GameObject("Pause button"), pauseWindow = Window("Pause window");

    pause Pause(statuss btn)
    {
        // All pause buttons sit at x 0, which is harmless here because they are clicked by
        // messages, not touches.
        var button = Button<pause>(0);
        button.btn = btn;
        button.window_owned = pauseWindow;
        button.pauseButton = pauseButton;
        button.scoreBar = scoreBar;
        button.controlsFootball = controls;
        button.mapCamera = mapCamera;
        return button;
    }

    next_haf Panel()
    {
        var panel = new GameObject("End panel").AddComponent<next_haf>();
        panel.flag_player = new GameObject("Player flag").AddComponent<GUITexture>();
        panel.flag_opponent = new GameObject("Opponent flag").AddComponent<GUITexture>();
        panel.flag_texture = Flags;
        panel.name_flag = Enumerable.Range(0, 21).Select(i => "Team " + i).ToArray();
        panel.text_status = new GameObject("Status").AddComponent<GUIText>();
        panel.gameover_window = Window("Game over");
        panel.scoreBar = scoreBar;
        panel.controls = controls;
        // Next and Replay are pause buttons, so manage_window shows one of them and the click
        // behaviour stays the pause script's.
        panel.next_btn = Pause(statuss.Next).gameObject;
        panel.replay_btn = Pause(statuss.Replay).gameObject;
        return panel;
    }

    /// <summary>
    /// Flags 3 and 5 are saved: 2 to 1 names name_flag[3] and marks the player as winner, 0 to 1
    /// names name_flag[5], and a draw names no side.
    /// </summary>
    [Theory]
    [InlineData(2, 1, "Team 3  Is Winer", true)]
    [InlineData(0, 1, "Team 5  Is Winer", false)]
    [InlineData(1, 1, "WithDraw !", false)]
    public void Start_shows_both_flags_and_winner_names_the_side_with_more_goals(int player, int opponent, string text, bool playerWins)
    {
        PlayerPrefs.SetInt("flag_player_no", 3);
        PlayerPrefs.SetInt("flag_oplayer_no", 5);
        PlayerPrefs.SetInt("score_player", player);
        PlayerPrefs.SetInt("score_opponent", opponent);
        var panel = Panel();
        panel.Start();
        Assert.Same(Flags[3], panel.flag_player.texture);
        Assert.Same(Flags[5], panel.flag_opponent.texture);
        panel.winner();
        Assert.Equal(text, panel.text_status.text);
        Assert.Equal(playerWins, next_haf.is_player_winer);
    }

    /// <summary>
    /// The opponent's score is not set, so it reads 0. In a quick match a 1 to 0 win offers Replay
    /// and leaves the status alone. In a tournament a win at status 2 offers Next and moves to 3,
    /// while a win at 3 offers Replay and resets both values to 0. A 0 to 0 draw moves status 0 to
    /// 1 but resets at 1.
    /// </summary>
    [Theory]
    [InlineData(1, 1, 2, true, 2, 1)]
    [InlineData(0, 1, 2, false, 3, 1)]
    [InlineData(0, 1, 3, true, 0, 0)]
    [InlineData(0, 0, 0, false, 1, 1)]
    [InlineData(0, 0, 1, true, 0, 0)]
    public void Manage_window_offers_replay_or_next(int quick, int playerGoals, int status, bool replay, int newStatus, int teamSet)
    {
        PlayerPrefs.SetInt("is_Quickmatch", quick);
        PlayerPrefs.SetInt("score_player", playerGoals);
        PlayerPrefs.SetInt("tounament_status", status);
        PlayerPrefs.SetInt("is_tounament_team_set", 1);
        var panel = Panel();
        panel.winner();
        panel.manage_window();
        Assert.True(panel.gameover_window.active);
        // The game-over window replaces the score bar and controls.
        Assert.False(scoreBar.active || controls.active);
        Assert.Equal(replay, panel.replay_btn.active);
        Assert.Equal(!replay, panel.next_btn.active);
        Assert.Equal(newStatus, PlayerPrefs.GetInt("tounament_status"));
        Assert.Equal(teamSet, PlayerPrefs.GetInt("is_tounament_team_set"));
    }

    [Fact]
    public void Pause_stops_the_match_unless_it_is_over_and_Resume_undoes_it()
    {
        var pauseBtn = Pause(statuss.Pause);
        // While is_game_over is 1, Pause leaves the window hidden.
        PlayerPrefs.SetInt("is_game_over", 1);
        Click(pauseBtn);
        Assert.False(pauseWindow.active);

        PlayerPrefs.SetInt("is_game_over", 0);
        Click(pauseBtn);
        Assert.True(pauseWindow.active);
        Assert.False(pauseButton.active || scoreBar.active || controls.active || mapCamera.active);
        Assert.Equal(0, AudioListener.volume);
        Assert.Equal(0, Time.timeScale);
        // Pausing instantiates the SpawnAds prefab.
        Assert.True(Printed("instantiated SpawnAds(Clone)"));

        // Resume restores each change Pause made, with volume and time scale back at 1.
        Click(Pause(statuss.Resume));
        Assert.False(pauseWindow.active);
        Assert.True(pauseButton.active && scoreBar.active && controls.active && mapCamera.active);
        Assert.Equal(1, AudioListener.volume);
        Assert.Equal(1, Time.timeScale);
    }

    /// <summary>
    /// Rows are the button, is_Quickmatch, the level expected, is_match_start afterwards and
    /// whether SpawnAds is created: Next goes to tounament_2, Replay goes to the match or
    /// tounament_1 by is_Quickmatch, and only Next_half sets is_match_start to 0.
    /// </summary>
    [Theory]
    [InlineData(statuss.Mainmenu, 1, "mainmenu", 1, false)]
    [InlineData(statuss.Next, 0, "tounament_2", 1, true)]
    [InlineData(statuss.Next_half, 1, "Football_Match 2", 0, true)]
    [InlineData(statuss.Replay, 1, "Football_Match 2", 1, true)]
    [InlineData(statuss.Replay, 0, "tounament_1", 1, false)]
    public void Each_load_resets_time_and_volume(statuss btn, int quick, string level, int matchStart, bool ads)
    {
        PlayerPrefs.SetInt("is_Quickmatch", quick);
        PlayerPrefs.SetInt("is_game_over", 1);
        PlayerPrefs.SetInt("is_match_start", 5);
        Time.timeScale = 0;
        AudioListener.volume = 0;
        Click(Pause(btn));
        Assert.Equal(level, Application.loadedLevelName);
        Assert.Equal(matchStart, PlayerPrefs.GetInt("is_match_start"));
        Assert.Equal(1, Time.timeScale);
        Assert.Equal(1, AudioListener.volume);
        Assert.Equal(ads, Printed("SpawnAds"));
        // Only the next half clears is_game_over, so the second half can be paused again.
        if (btn == statuss.Next_half) Assert.Equal(0, PlayerPrefs.GetInt("is_game_over"));
    }
}
