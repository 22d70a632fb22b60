/*
 * Steps through an array of flag textures to pick a player flag and an opponent flag, one instance
 * per arrow button. A touch that ends on the button (or a mouse-up off Android) calls ActionUp,
 * which dispatches on btn to one of four step methods. Each step moves one of two static indices,
 * skips the index the other side holds, saves it to PlayerPrefs and shows that flag. Start
 * restores both indices from PlayerPrefs.
 */
using UnityEngine;

[System.Serializable]
public class arrow_football : MonoBehaviour
{
    /// <summary>
    /// Chooses which index this button moves and in which direction.
    /// </summary>
    public Arrow_ btn = Arrow_.next_player;
    /// <summary>
    /// Static, so every arrow in the scene shares both indices and each side's step methods can see
    /// the other side's pick.
    /// </summary>
    [System.NonSerialized]
    public static int flag_player_no;
    [System.NonSerialized]
    public static int flag_oplayer_no;
    public GUITexture PlayerFlagObject;
    public Texture2D[] PlayerFlags; // access from inpector 
    public bool is_tounament;
    public GUITexture arrow_back;
    public GUITexture arrow_next;

    public void Start()
    {
        flag_player_no = PlayerPrefs.GetInt("flag_player_no");
        flag_oplayer_no = PlayerPrefs.GetInt("flag_oplayer_no");
        // In tournament mode the opponent index is set to 20 in memory only, and no opponent flag
        // is shown here.
        if (is_tounament)
            flag_oplayer_no = 20;
        else if (btn == Arrow_.next_oplayer)         
            PlayerFlagObject.texture = PlayerFlags[flag_oplayer_no];
        if (btn == Arrow_.next_player)
            PlayerFlagObject.texture = PlayerFlags[flag_player_no];
    }

    public void Update()
    {
        if (Input.touchCount > 0)
        {
            for (int i = 0; i < Input.touchCount; ++i) // all touches in count
            {
                Touch touch = Input.GetTouch(i);

                // Only a touch released over this button counts.
                if (touch.phase == TouchPhase.Ended && guiTexture.HitTest(touch.position))
                {
                    ActionUp();
                }
            }
        }
        // Only the next_player arrow reacts to Android back, so the menu loads once however many
        // arrows are present.
        if(btn == Arrow_.next_player && IsMobile() && Input.GetKeyDown(KeyCode.Escape)) //Key is for android back 
            Application.LoadLevel("mainmenu");
    }


    public void OnMouseUp()
    {
        // On Android, presses arrive through the touch loop in Update instead.
        if (!IsMobile())
            ActionUp();
    }

    public void next_player()
    {
        // Example: 21 flags, player 5, opponent 6 gives player 7. If the opponent holds the last
        // flag and the player is just below it, nothing moves.
        if (flag_player_no < PlayerFlags.Length - 1)
            if (flag_player_no + 1 != flag_oplayer_no)
                flag_player_no++;
            else if (flag_player_no + 1 != PlayerFlags.Length - 1)
                flag_player_no += 2;
        PlayerPrefs.SetInt("flag_player_no", flag_player_no);            
        PlayerFlagObject.texture = PlayerFlags[flag_player_no];
       
    }

    public void back_player()
    {
        // Mirrors next_player: it jumps over the opponent unless that would pass index 0.
        if (flag_player_no > 0)
            if (flag_player_no - 1 != flag_oplayer_no)
                flag_player_no--;
            else if (flag_player_no - 1 != 0)
                flag_player_no -= 2;
        PlayerPrefs.SetInt("flag_player_no", flag_player_no); 
        PlayerFlagObject.texture = PlayerFlags[flag_player_no];
    }

    public void next_opponent()
    {
        if (flag_oplayer_no < PlayerFlags.Length -1 )
            if (flag_oplayer_no + 1 != flag_player_no)
                flag_oplayer_no++;
            else if (flag_oplayer_no + 1 != PlayerFlags.Length - 1)
                flag_oplayer_no += 2;
         PlayerPrefs.SetInt("flag_oplayer_no", flag_oplayer_no);
         PlayerFlagObject.texture = PlayerFlags[flag_oplayer_no];
    }

    public void back_opponent()
    {
        if (flag_oplayer_no > 0)
            if (flag_oplayer_no - 1 != flag_player_no)
                flag_oplayer_no--;
            else if (flag_oplayer_no - 1 != 0)
                flag_oplayer_no -= 2;
        PlayerPrefs.SetInt("flag_oplayer_no", flag_oplayer_no);
        PlayerFlagObject.texture = PlayerFlags[flag_oplayer_no];
    }

    public void ActionUp()
    {
        switch (btn)
        {
            case Arrow_.next_player:
                // At either end of the list a press does nothing, not even a save.
                if (flag_player_no < PlayerFlags.Length - 1) next_player();
                break;
            case Arrow_.back_player:
                if (flag_player_no > 0) back_player();
                break;
            case Arrow_.next_oplayer:
                if (flag_oplayer_no < PlayerFlags.Length - 1) next_opponent();
                break;
            case Arrow_.back_oplayer:
                if (flag_oplayer_no > 0) back_opponent();
                break;
        }       
    }

    public bool IsMobile()
    {
        return Application.platform == RuntimePlatform.Android;
    }
}
