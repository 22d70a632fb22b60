/*
 * Tests the flag arrows: Start shows the saved flag for the arrow's side, and in a tournament it
 * sets the opponent to 20. A click moves a side's saved flag number one step, skips the other
 * side's number and stays within 0 to 20. On Android only touches and the back key act. Each arrow
 * is a button at x from SceneTest, and all of them share one flag display.
 */
using UnityEngine;
using Xunit;

public class ArrowTests : SceneTest
{
    readonly GUITexture flag = new GameObject("Flag").AddComponent<GUITexture>();

    arrow_football Arrow(Arrow_ btn, float x = 0, bool tournament = false)
    {
        // Arrows placed at different x can be told apart by a touch; those at the default 0 are
        // clicked only by direct calls.
        var arrow = Button<arrow_football>(x);
        arrow.btn = btn;
        arrow.PlayerFlagObject = flag;
        arrow.PlayerFlags = Flags;
        arrow.is_tounament = tournament;
        return arrow;
    }

    void Save(int player, int opponent)
    {
        PlayerPrefs.SetInt("flag_player_no", player);
        PlayerPrefs.SetInt("flag_oplayer_no", opponent);
    }

    [Fact]
    public void Start_shows_the_saved_flags_and_a_tournament_pins_the_opponent_to_20()
    {
        Save(4, 7);
        // With 4 and 7 saved, an opponent arrow shows flag 7 and a player arrow shows flag 4 on
        // the same display.
        Arrow(Arrow_.next_oplayer).Start();
        Assert.Same(Flags[7], flag.texture);
        Arrow(Arrow_.next_player).Start();
        Assert.Same(Flags[4], flag.texture);

        // In a tournament the opponent's number becomes 20, yet the display keeps player flag 4
        // rather than showing 20.
        Arrow(Arrow_.next_oplayer, 0, true).Start();
        Assert.Equal(20, arrow_football.flag_oplayer_no);
        Assert.Same(Flags[4], flag.texture);
    }

    /// <summary>
    /// Rows are the button, the saved player and opponent numbers, and the expected numbers:
    /// next_player from 1 with the opponent on 2 lands on 3, while at 19 with the opponent on 20 it
    /// stays, since skipping would pass 20.
    /// </summary>
    [Theory]
    [InlineData(Arrow_.next_player, 1, 2, 3, 2)]
    [InlineData(Arrow_.next_player, 19, 20, 19, 20)]
    [InlineData(Arrow_.next_player, 20, 0, 20, 0)]
    [InlineData(Arrow_.back_player, 2, 1, 0, 1)]
    [InlineData(Arrow_.back_player, 1, 0, 1, 0)]
    [InlineData(Arrow_.back_player, 0, 5, 0, 5)]
    [InlineData(Arrow_.next_oplayer, 3, 2, 3, 4)]
    [InlineData(Arrow_.next_oplayer, 20, 19, 20, 19)]
    [InlineData(Arrow_.back_oplayer, 1, 2, 1, 0)]
    [InlineData(Arrow_.back_oplayer, 5, 0, 5, 0)]
    public void Arrows_step_over_the_other_flag_and_never_past_either_end(Arrow_ btn, int player, int opponent, int newPlayer, int newOpponent)
    {
        Save(player, opponent);
        var arrow = Arrow(btn);
        arrow.Start();
        arrow.OnMouseUp();
        Assert.Equal(new[] { newPlayer, newOpponent }, new[] { PlayerPrefs.GetInt("flag_player_no"), PlayerPrefs.GetInt("flag_oplayer_no") });
        // The display is checked only when a number moved; the first two enum values are the
        // player's arrows, so they show the player's new flag.
        if (player != newPlayer || opponent != newOpponent)
            Assert.Same(Flags[btn <= Arrow_.back_player ? newPlayer : newOpponent], flag.texture);
    }

    [Fact]
    public void On_Android_a_touch_ending_on_an_arrow_acts_once_and_the_back_key_loads_mainmenu()
    {
        Application.platform = RuntimePlatform.Android;
        var next = Arrow(Arrow_.next_player);
        var back = Arrow(Arrow_.back_player, 100);
        next.Start();
        next.OnMouseUp();
        // A mouse release on Android leaves the number at 0.
        Assert.Equal(0, arrow_football.flag_player_no);
        // A touch at x 10 lies inside next (0 to 100) but not back (100 to 200), so only next
        // steps.
        TouchFrame(TouchPhase.Ended, 10, next, back);
        Assert.Equal(1, PlayerPrefs.GetInt("flag_player_no"));
        EscapeFrame(next, back);
        Assert.Equal("mainmenu", Application.loadedLevelName);

        // On the desktop the back key loads nothing.
        Application.platform = RuntimePlatform.WindowsPlayer;
        Application.loadedLevelName = null;
        EscapeFrame(next, back);
        Assert.Null(Application.loadedLevelName);
    }
}
